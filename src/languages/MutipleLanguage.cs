/*
 * Collects the caption tables into one map from key to per-language texts and answers lookups by
 * key and language, returning empty when either is unknown. Support offers the selectable
 * languages as name-to-number pairs for the integer GetString overload.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
	public class MutipleLanguage
	{
		// Format:
		// { GROUP(KEY),{ {MultiLang.ENG, TEXT},{MultiLang.JPN, TEXT},{MultiLang.CHN, TEXT} } },

		static Dictionary<string, Dictionary<MultiLang, string>> _list = new Dictionary<string, Dictionary<MultiLang, string>>()
		{
		{ TIT_ERROR.KEY, TIT_ERROR.Text } ,
		{ TIT_INFORMATION.KEY, TIT_INFORMATION.Text } ,
		{ TIT_WARNING.KEY, TIT_WARNING.Text } ,
		{ MSG_NOTGOOD_BROWSER.KEY, MSG_NOTGOOD_BROWSER.Text } ,
		{ MSG_APPIS_RUNNING.KEY, MSG_APPIS_RUNNING.Text } ,
		{ FRM_CFG_BTN_APPLY.KEY, FRM_CFG_BTN_APPLY.Text } ,
		{ FRM_CFG_BTN_RESET.KEY, FRM_CFG_BTN_RESET.Text } ,
		{ FRM_CFG_BTN_CANCEL.KEY, FRM_CFG_BTN_CANCEL.Text } ,
		{ FRM_CFG_LBL_TAB_SET.KEY, FRM_CFG_LBL_TAB_SET.Text } ,
		{ FRM_CFG_LBL_TAB_CLOUDS.KEY, FRM_CFG_LBL_TAB_CLOUDS.Text } ,
		{ FRM_CFG_LBL_PORT.KEY, FRM_CFG_LBL_PORT.Text } ,
		{ FRM_CFG_LBL_AUTORUN.KEY, FRM_CFG_LBL_AUTORUN.Text } ,
		{ FRM_CFG_LBL_LANGUAGE.KEY, FRM_CFG_LBL_LANGUAGE.Text } ,
		{ FRM_CFG_LBL_SECURITY_GRP.KEY, FRM_CFG_LBL_SECURITY_GRP.Text } ,
		{ FRM_CFG_LBL_LEVELUP.KEY, FRM_CFG_LBL_LEVELUP.Text } ,
		{ FRM_CFG_LBL_PRIVATE_KEY.KEY, FRM_CFG_LBL_PRIVATE_KEY.Text } ,
		{ FRM_CFG_LBL_QRCODE.KEY, FRM_CFG_LBL_QRCODE.Text } ,
		{ FRM_CFG_LBL_CLIPBOARD_GRP.KEY, FRM_CFG_LBL_CLIPBOARD_GRP.Text } ,
		{ FRM_CFG_LBL_CLIPBOARD_R.KEY, FRM_CFG_LBL_CLIPBOARD_R.Text } ,
		{ FRM_CFG_LBL_CLIPBOARD_W.KEY, FRM_CFG_LBL_CLIPBOARD_W.Text } ,
		{ FRM_CFG_LBL_FULL_LOGS.KEY, FRM_CFG_LBL_FULL_LOGS.Text } ,
		{ MNU_PC_HOMEPAGE.KEY, MNU_PC_HOMEPAGE.Text } ,
		{ MNU_PC_CONNECTIONS.KEY, MNU_PC_CONNECTIONS.Text } ,
		{ MNU_PC_START.KEY, MNU_PC_START.Text } ,
		{ MNU_PC_STOP.KEY, MNU_PC_STOP.Text } ,
		{ MNU_PC_SETTING.KEY, MNU_PC_SETTING.Text } ,
		{ MNU_PC_ABOUT.KEY, MNU_PC_ABOUT.Text } ,
		{ MNU_PC_EXIT.KEY, MNU_PC_EXIT.Text }
		};

		public static string GetString(string Key, int Lang)
		{
			// The cast does not check range, so a number without a matching entry just yields an
			// empty string.
			return GetString(Key, (MultiLang)Lang);
		}

		public static string GetString(string Key, MultiLang Lang)
		{
			// Both keys are tested before indexing so a missing table or language returns ""
			// instead of throwing; a null Key still throws ArgumentNullException from ContainsKey.
			if (_list.ContainsKey(Key) && _list[Key].ContainsKey(Lang))
			{
				return _list[Key][Lang];
			}
			return "";
		}

		/// <summary>
		/// Builds a new map per call; its only entry maps TIT_LANGUAGE's English name "ENGLISH
		/// (EN)" to (int)MultiLang.ENG, read directly from TIT_LANGUAGE, which is not in _list.
		/// </summary>
		public static Dictionary<string, int> Support()
		{
			return new Dictionary<string, int>()
			{
				{   TIT_LANGUAGE.Text[ MultiLang.ENG] , (int)MultiLang.ENG } ,
			};
		}
	}
}
