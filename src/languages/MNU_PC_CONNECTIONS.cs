/*
 * Holds the English, Japanese and Chinese captions reading "Connections", which MutipleLanguage
 * registers under KEY for lookup by language.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MNU_PC_CONNECTIONS
	{
		public const string KEY="MNU_PC_CONNECTIONS";
		/// <summary>
		/// EN -> Connections /
		/// JP -> 接続情報 /
		/// CN -> 接续情报 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"Connections"} ,
			{MultiLang.JPN,"接続情報"} ,
			{MultiLang.CHN,"接续情报"} ,
		};
	}


}
