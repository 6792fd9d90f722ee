/*
 * Holds the "Clouds" label for ENG, JPN and CHN in a MultiLang dictionary, with KEY set to the
 * class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_TAB_CLOUDS
    {
        public const string KEY = "FRM_CFG_LBL_TAB_CLOUDS";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Clouds" },
            { MultiLang.JPN,"クラウド" },
            { MultiLang.CHN,"云" }
        };
    }
}
