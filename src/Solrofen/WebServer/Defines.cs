/*
 * Maps each page or script key to a request path (HOME_URL), a file name (HOME_HTML) and a flag
 * (SecurityUp). A request path is resolved by scanning HOME_URL case-insensitively for its key,
 * then reading the other table for that key; lookups by key go straight to the dictionary and give
 * empty when absent. The three tables are expected to hold the same keys, since GetHTMLByURL reads
 * HOME_HTML unchecked.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Solrofen.Utils;
using System.Runtime.Serialization.Json;

namespace Solrofen.WebServer
{
	public class Defines
	{
		/// <summary>
		/// Resolved once when Defines is first used, joining Host.APPFOLDER and config.json with a
		/// backslash.
		/// </summary>
		public static readonly string CONFIG_FILE  = Host.APPFOLDER + "\\config.json";

		/// <summary>
		/// Each key constant's value equals its own name; the same string is the key in all three
		/// tables.
		/// </summary>
		public const string HOME_HOME 		="HOME_HOME";
		public const string HOME_PANEL 		="HOME_PANEL";
		public const string HOME_CLIENT 	="HOME_CLIENT";
		public const string HOME_WELCOME 	= "HOME_WELCOME";
		public const string HOME_FREE 		= "HOME_FREE";
		public const string HOME_HELP       ="HOME_HELP";
		public const string HOME_CONNECTIONS 	= "HOME_CONNECTIONS";

		public const string BTN_ACR_JS 	    = "BTN_ACR_JS";
		public const string BTN_BTN_JS 		= "BTN_BTN_JS";
		public const string BTN_CBX_JS 		= "BTN_CBX_JS";
		public const string BTN_MENU_JS 	= "BTN_MENU_JS";
		public const string BTN_OPT_JS 		= "BTN_OPT_JS";
		public const string BTN_RDO_JS      = "BTN_RDO_JS";
		public const string COM_CFG_JS 		= "COM_CFG_JS";
		public const string COM_CSS_JS 		= "COM_CSS_JS";
		public const string COM_CTRL_JS 	= "COM_CTRL_JS";
		public const string COM_PIC_JS 		= "COM_PIC_JS";
		public const string COM_PIC2_JS 	= "COM_PIC2_JS";
		public const string COM_PNL_JS      = "COM_PNL_JS";
		public const string COM_SND_JS      = "COM_SND_JS";
		public const string COM_WS_JS 		= "COM_WS_JS";
		public const string MSG_BOX_JS 		= "MSG_BOX_JS";
		public const string KONVA_MIN_JS    = "KONVA_MIN_JS";
		public const string QRCODE_MIN_JS   = "QRCODE_MIN_JS";

		/// <summary>
		/// Request paths, lowercase with a leading slash. The initializer calls Add, so a repeated
		/// key would throw at type initialization and make every Defines member fail.
		/// </summary>
		static Dictionary<string, string> HOME_URL = new Dictionary<string, string>()
		{
			{ HOME_HOME, "/home" } ,
			{ HOME_PANEL, "/panel" } ,
			{ HOME_CLIENT, "/client" } ,
			{ HOME_WELCOME, "/welcome" } ,
			{ HOME_FREE, "/free" } ,
			{ HOME_HELP, "/help" } ,
			{ HOME_CONNECTIONS, "/connections" } ,

			{ BTN_ACR_JS, "/js/btn.arc.js" },
			{ BTN_BTN_JS, "/js/btn.btn.js" },
			{ BTN_CBX_JS, "/js/btn.cbx.js" },
			{ BTN_MENU_JS , "/js/btn.menu.js" },
			{ BTN_OPT_JS ,"/js/btn.opt.js" },
			{ BTN_RDO_JS, "/js/btn.rdo.js" },
			{ COM_CFG_JS , "/js/com.cfg.js" },
			{ COM_CSS_JS , "/js/com.css.js" },
			{ COM_CTRL_JS ,"/js/com.ctrl.js" },
			{ COM_PIC_JS , "/js/com.pic.js" } ,
			{ COM_PIC2_JS ,"/js/com.pic2.js" },
			{ COM_PNL_JS, "/js/com.pnl.js" },
			{ COM_SND_JS , "/js/com.snd.js" },
			{ COM_WS_JS , "/js/com.ws.js" },
			{ MSG_BOX_JS ,"/js/msg.box.js" },
			{ QRCODE_MIN_JS ,"/js/qrcode.min.js" },
			{ KONVA_MIN_JS ,"/js/konva.min.js" }
		};

		//website home html file
		static Dictionary<string, string> HOME_HTML = new Dictionary<string, string>()
		{
			{ HOME_HOME, "s_home.html" },
			{ HOME_PANEL, "s_panel.html" },
			{ HOME_CLIENT, "s_client.html" },
			{ HOME_WELCOME, "s_welcome.html" },
			{ HOME_FREE, "s_free.html" },
			{ HOME_HELP, "s_help.html" },
			{ HOME_CONNECTIONS, "s_connections.html" },

			{ BTN_ACR_JS, "s_btn_arc.js" },
			{ BTN_BTN_JS , "s_btn_btn.js"},
			{ BTN_CBX_JS , "s_btn_cbx.js" },
			{ BTN_MENU_JS ,"s_btn_menu.js" },
			{ BTN_OPT_JS , "s_btn_opt.js" },
			{ BTN_RDO_JS ,"s_btn_rdo.js" },
			{ COM_CFG_JS , "s_com_cfg.js" },
			{ COM_CSS_JS , "s_com_css.js" },
			{ COM_CTRL_JS ,"s_com_ctrl.js" },
			{ COM_PIC_JS , "s_com_pic.js" },
			{ COM_PIC2_JS ,"s_com_pic2.js" },
			{ COM_PNL_JS ,"s_com_pnl.js" },
			{ COM_SND_JS ,"s_com_snd.js" },
			{ COM_WS_JS , "s_com_ws.js" },
			{ MSG_BOX_JS ,"s_msg_box.js" },
			{ QRCODE_MIN_JS , "s_qrcode_min.js" },
			{ KONVA_MIN_JS , "s_konva_min.js" }
		};
		/// <summary>
		/// With every entry false, IsSecurityUpTarget returns false for every path.
		/// </summary>
		static Dictionary<string, bool> SecurityUp = new Dictionary<string, bool>()
		{

			{ HOME_HOME, false },
			{ HOME_PANEL, false },
			{ HOME_CLIENT, false },
			{ HOME_WELCOME,false },
			{ HOME_FREE,false },
			{ HOME_HELP,false },
			{ HOME_CONNECTIONS,false },

			{ BTN_ACR_JS, false },
			{ BTN_BTN_JS , false},
			{ BTN_CBX_JS , false },
			{ BTN_MENU_JS ,false },
			{ BTN_OPT_JS , false },
			{ BTN_RDO_JS ,false },
			{ COM_CFG_JS , false },
			{ COM_CSS_JS , false },
			{ COM_CTRL_JS ,false },
			{ COM_PIC_JS , false },
			{ COM_PIC2_JS ,false },
			{ COM_PNL_JS ,false },
			{ COM_SND_JS ,false },
			{ COM_WS_JS , false },
			{ MSG_BOX_JS ,false },
			{ QRCODE_MIN_JS , false },
			{ KONVA_MIN_JS , false }
		};

		/// <summary>
		/// Unlike the others this is an instance method. It compares lowercased paths, so "/HOME"
		/// finds HOME_HOME and returns SecurityUp[HOME_HOME], which is false; a path with no key
		/// gives false too.
		/// </summary>
		public bool IsSecurityUpTarget(string url)
		{
			foreach (string key in HOME_URL.Keys)
			{
				if (HOME_URL[key].ToLower() == url.ToLower() && SecurityUp.ContainsKey(key))
				{
					return SecurityUp[key];
				}
			}
			return false;
		}
		/// <summary>
		/// Exact match after lowercasing, so "/Js/Com.Ws.js" passes but "/home?x=1" or "/home/"
		/// does not; a null url throws on ToLower.
		/// </summary>
		public static bool IsGoodURL(string url)
		{
			foreach (string key in HOME_URL.Keys)
			{
				if (HOME_URL[key].ToLower() == url.ToLower())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Case-sensitive lookup by key constant, returning string.Empty for an unknown key.
		/// </summary>
		public static string GetURL(string key)
		{
			if (HOME_URL.ContainsKey(key))
			{
				return HOME_URL[key];
			}
			return string.Empty;
		}

		public static string GetHTML(string key)
		{
			if (HOME_HTML.ContainsKey(key))
			{
				return HOME_HTML[key];
			}
			return string.Empty;
		}
		/// <summary>
		/// Path to file name through the key, e.g. "/js/konva.min.js" to KONVA_MIN_JS to
		/// "s_konva_min.js"; unmatched paths give string.Empty.
		/// </summary>
		public static string GetHTMLByURL(string  url)
		{
			foreach (string key in HOME_URL.Keys)
			{
				if (HOME_URL[key].ToLower() == url.ToLower())
				{
					// No ContainsKey here, so a key in HOME_URL but missing from HOME_HTML throws
					// KeyNotFoundException.
					return HOME_HTML[key];
				}
			}
			return string.Empty;
		}

	}

}
