/*
 * Holds the three-language "Stop" caption, one entry per MultiLang value; a language without an
 * entry would make GetString return an empty string.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_STOP
	{
		public const string KEY="MNU_PC_STOP";
		/// <summary>
		/// EN -> Stop /
		/// JP -> ストップ /
		/// CN -> 停止 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"Stop"} ,
			{MultiLang.JPN,"ストップ"} ,
			{MultiLang.CHN,"停止"} ,
		};
	}


}
