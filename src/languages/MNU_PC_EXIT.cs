/*
 * Holds the "EXIT" caption in English, Japanese and Chinese; MutipleLanguage registers this table
 * under KEY and returns one entry per language.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_EXIT
	{
		public const string KEY="MNU_PC_EXIT";
		/// <summary>
		/// EN -> EXIT /
		/// JP -> 終了 /
		/// CN -> 退出 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"EXIT"} ,
			{MultiLang.JPN,"終了"} ,
			{MultiLang.CHN,"退出"} ,
		};
	}


}
