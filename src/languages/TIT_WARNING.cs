/*
 * Holds the "WARNING" title in three languages; the Japanese and Chinese entries share the same
 * text, and MutipleLanguage returns one by KEY.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class TIT_WARNING
	{
		public const string KEY="TIT_WARNING";
		/// <summary>
		/// EN -> WARNING /
		/// JP -> 警告 /
		/// CN -> 警告 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"WARNING"} ,
			{MultiLang.JPN,"警告"} ,
			{MultiLang.CHN,"警告"} ,
		};
	}


}
