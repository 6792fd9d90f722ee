/*
 * Maps ENG, JPN and CHN to the label "Trace Full Level Logs" and its other texts, with KEY equal
 * to the class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_FULL_LOGS
    {
        public const string KEY = "FRM_CFG_LBL_FULL_LOGS";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Trace Full Level Logs" },
            { MultiLang.JPN,"全レベルログ出力" },
            { MultiLang.CHN,"全级别情报出力" }
        };
    }
}
