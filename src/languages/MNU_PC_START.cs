/*
 * Holds the three-language "Start" caption; MutipleLanguage finds it by KEY, so KEY must stay
 * identical to the string callers pass to GetString.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_START
	{
		public const string KEY="MNU_PC_START";
		/// <summary>
		/// EN -> Start /
		/// JP -> スタート /
		/// CN -> 开始 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"Start"} ,
			{MultiLang.JPN,"スタート"} ,
			{MultiLang.CHN,"开始"} ,
		};
	}


}
