/*
 * Holds the "INFORMATION" title in English, Japanese and Chinese; MutipleLanguage registers it
 * under KEY and returns the entry for a given language.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class TIT_INFORMATION
	{
		public const string KEY="TIT_INFORMATION";
		/// <summary>
		/// EN -> INFORMATION /
		/// JP -> メッセージ /
		/// CN -> 消息 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"INFORMATION"} ,
			{MultiLang.JPN,"メッセージ"} ,
			{MultiLang.CHN,"消息"} ,
		};
	}


}
