/*
 * Holds the "Read" label in three languages keyed by MultiLang, and stores the class name as KEY.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_CLIPBOARD_R
    {
        public const string KEY = "FRM_CFG_LBL_CLIPBOARD_R";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Read" },
            { MultiLang.JPN,"読込" },
            { MultiLang.CHN,"读取" }
        };
    }
}
