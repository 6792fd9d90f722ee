/*
 * Maps ENG, JPN and CHN to the Apply button text, with KEY repeating the class name as a string.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_BTN_APPLY
    {
        public const string KEY = "FRM_CFG_BTN_APPLY";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Apply" },
            { MultiLang.JPN,"適用" },
            { MultiLang.CHN,"应用" }
        };
    }
}
