/*
 * Holds the English, Japanese and Chinese texts of the "Local Home Page" caption; MutipleLanguage
 * registers them under KEY and returns one per requested language.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_HOMEPAGE
	{
		public const string KEY="MNU_PC_HOMEPAGE";
		/// <summary>
		/// EN -> Local Home Page /
		/// JP -> ロカールホーム /
		/// CN -> 本地主页 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"Local Home Page"} ,
			{MultiLang.JPN,"ロカールホーム"} ,
			{MultiLang.CHN,"本地主页"} ,
		};
	}


}
