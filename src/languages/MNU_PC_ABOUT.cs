/*
 * Holds the "About" caption in English, Japanese and Chinese, looked up by KEY through
 * MutipleLanguage.GetString with a language value.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_ABOUT
	{
		public const string KEY="MNU_PC_ABOUT";
		/// <summary>
		/// EN -> About /
		/// JP -> ヘルプ /
		/// CN -> 帮助 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"About"} ,
			{MultiLang.JPN,"ヘルプ"} ,
			{MultiLang.CHN,"帮助"} ,
		};
	}


}
