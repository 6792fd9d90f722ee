/*
 * Keeps the "Settings" label in English, Japanese and Chinese under MultiLang keys, and the class
 * name as KEY.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_TAB_SET
    {
        public const string KEY = "FRM_CFG_LBL_TAB_SET";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Settings" },
            { MultiLang.JPN,"設定" },
            { MultiLang.CHN,"设定" }
        };
    }
}
