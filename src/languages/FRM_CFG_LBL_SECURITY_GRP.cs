/*
 * Maps the three MultiLang values to the group label "Security" and its Japanese and Chinese
 * texts; KEY repeats the class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_SECURITY_GRP
    {
        public const string KEY = "FRM_CFG_LBL_SECURITY_GRP";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Security" },
            { MultiLang.JPN,"セキュリティ" },
            { MultiLang.CHN,"安全" }
        };
    }
}
