/*
 * Holds one label's text, English "Auto Run After Logon", for ENG, JPN and CHN, with KEY set to
 * the class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_AUTORUN
    {
        public const string KEY = "FRM_CFG_LBL_AUTORUN";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Auto Run After Logon" },
            { MultiLang.JPN,"ログイン後に自動起動" },
            { MultiLang.CHN,"登录后自动启动" }
        };
    }
}
