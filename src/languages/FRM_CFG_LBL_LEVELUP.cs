/*
 * Maps three MultiLang values to the "Level Up" label and its JPN and CHN texts; KEY repeats the
 * class name.
 */
using System.Collections.Generic;


namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_LEVELUP
    {
        public const string KEY = "FRM_CFG_LBL_LEVELUP";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Level Up" },
            { MultiLang.JPN,"レベルアップ" },
            { MultiLang.CHN,"高安全" }
        };
    }
}
