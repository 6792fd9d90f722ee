/*
 * Maps ENG, JPN and CHN to the group label "Clipboard" in each language; KEY repeats the class
 * name as a string.
 */
using System.Collections.Generic;
namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_CLIPBOARD_GRP
    {
        public const string KEY = "FRM_CFG_LBL_CLIPBOARD_GRP";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Clipboard" },
            { MultiLang.JPN,"クリップボード" },
            { MultiLang.CHN,"剪贴板" }
        };
    }
}
