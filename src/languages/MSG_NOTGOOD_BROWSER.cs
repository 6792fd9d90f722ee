/*
 * Holds the three-language warning that the browser is not fully supported, each split by \r\n
 * into the warning and a line recommending current Chrome, Edge or Firefox.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MSG_NOTGOOD_BROWSER
	{
		/// <summary>
		/// Registered in MutipleLanguage's table under this KEY, so GetString(KEY, lang) returns
		/// one of these texts, or empty for a language with no entry.
		/// </summary>
		public const string KEY="MSG_NOTGOOD_BROWSER";
		/// <summary>
		/// EN -> This Browser Is Not Full Supported !
		/// Please Update To The Latest PC Browser(Chrome / Edge / Firefox) /
		/// JP -> いまのブラウザは完全にサポートしておらず！
		/// Chrome / Edge / Firefox の最新版をお勧めとさせていただきます。 /
		/// CN -> 不完全支持当前浏览器
		/// 请使用最新版的（Chrome / Edge / Firefox） /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"This Browser Is Not Full Supported !\r\nPlease Update To The Latest PC Browser(Chrome / Edge / Firefox)"} ,
			{MultiLang.JPN,"いまのブラウザは完全にサポートしておらず！\r\nChrome / Edge / Firefox の最新版をお勧めとさせていただきます。"} ,
			{MultiLang.CHN,"不完全支持当前浏览器\r\n请使用最新版的（Chrome / Edge / Firefox）"} ,
		};
	}


}
