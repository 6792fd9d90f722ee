/*
 * Holds the word "Language" in English, Japanese and Chinese under MultiLang keys, and a KEY
 * matching the class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_LANGUAGE
    {
        public const string KEY = "FRM_CFG_LBL_LANGUAGE";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Language" },
            { MultiLang.JPN,"言語" },
            { MultiLang.CHN,"语言" }
        };
    }
}
