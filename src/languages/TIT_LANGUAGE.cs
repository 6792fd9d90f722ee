/*
 * Holds each language's own name with a two-letter tag; Support reads only the English entry, and
 * this table is not registered in MutipleLanguage's lookup map.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class TIT_LANGUAGE
	{
		public const string KEY="TIT_LANGUAGE";
		/// <summary>
		/// EN -> ENGLISH (EN) /
		/// JP -> 日本語 (JP) /
		/// CN -> 中国语 (CN) /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"ENGLISH (EN)"} ,
			{MultiLang.JPN,"日本語 (JP)"} ,
			{MultiLang.CHN,"中国语 (CN)"} ,
		};
	}


}
