/*
 * Holds the "Setting" caption in English, Japanese and Chinese, registered in MutipleLanguage's
 * table under KEY for lookup by language.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_SETTING
	{
		public const string KEY="MNU_PC_SETTING";
		/// <summary>
		/// EN -> Setting /
		/// JP -> オプション /
		/// CN -> 设定 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"Setting"} ,
			{MultiLang.JPN,"オプション"} ,
			{MultiLang.CHN,"设定"} ,
		};
	}


}
