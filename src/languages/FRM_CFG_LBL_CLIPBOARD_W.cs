/*
 * Keeps the "Write" label for ENG, JPN and CHN in a MultiLang dictionary, with the class name as
 * KEY.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_CLIPBOARD_W
    {
        public const string KEY = "FRM_CFG_LBL_CLIPBOARD_W";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Write" },
            { MultiLang.JPN,"書込" },
            { MultiLang.CHN,"写入" }
        };
    }
}
