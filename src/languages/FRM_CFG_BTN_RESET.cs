/*
 * Maps three MultiLang values to the reset text, the English one upper-case "RESET", with KEY
 * repeating the class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_BTN_RESET
    {
        public const string KEY = "FRM_CFG_BTN_RESET";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"RESET" },
            { MultiLang.JPN,"リセット" },
            { MultiLang.CHN,"重置" }
        };
    }
}
