/*
 * Holds the Cancel text in English, Japanese and Chinese under MultiLang values, plus KEY equal to
 * the class name.
 */
using System.Collections.Generic;

namespace Solrofen.Utils.languages
{
    public class FRM_CFG_BTN_CANCEL
    {
        public const string KEY = "FRM_CFG_BTN_CANCEL";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Cancel" },
            { MultiLang.JPN,"キャンセル" },
            { MultiLang.CHN,"取消" }
        };
    }
}
