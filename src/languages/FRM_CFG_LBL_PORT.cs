/*
 * Holds the "Port" label for ENG, JPN and CHN, with the class name stored as the string constant
 * KEY.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_PORT
    {
        public const string KEY = "FRM_CFG_LBL_PORT";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Port" },
            { MultiLang.JPN,"ポート" },
            { MultiLang.CHN,"端口" }
        };
    }
}
