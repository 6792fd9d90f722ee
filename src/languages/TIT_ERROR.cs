/*
 * Holds the "ERROR" title in English, Japanese and Chinese; MutipleLanguage registers it under KEY
 * and returns the entry for a given language.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class TIT_ERROR
	{
		public const string KEY="TIT_ERROR";
		/// <summary>
		/// EN -> ERROR /
		/// JP -> エラー /
		/// CN -> 错误 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"ERROR"} ,
			{MultiLang.JPN,"エラー"} ,
			{MultiLang.CHN,"错误"} ,
		};
	}


}
