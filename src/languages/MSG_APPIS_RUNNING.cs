/*
 * Holds the three-language notice that the application is already running; each text embeds \r\n
 * so the notice and the instruction to press OK fall on separate lines.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{

	public class MSG_APPIS_RUNNING
	{
		public const string KEY="MSG_APPIS_RUNNING";
		/// <summary>
		/// EN -> The Application Is Already Running
		/// Press OK To Stop Current Process /
		/// JP -> アプリは既に稼働中です、
		/// OKをクリックしていまのプロセスを中止する /
		/// CN -> 程序已经再运行中，
		/// 点击OK 停止当前的运行 /
		/// </summary>
		public static Dictionary<MultiLang,string> Text = new Dictionary<MultiLang, string>()  {
			{MultiLang.ENG,"The Application Is Already Running\r\nPress OK To Stop Current Process"} ,
			{MultiLang.JPN,"アプリは既に稼働中です、\r\nOKをクリックしていまのプロセスを中止する"} ,
			{MultiLang.CHN,"程序已经再运行中，\r\n点击OK 停止当前的运行"} ,
		};
	}


}
