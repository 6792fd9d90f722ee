/*
 * Maps ENG, JPN and CHN to the "Private Key" label text, and KEY holds the class name as a string.
 */
using System.Collections.Generic;


namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_PRIVATE_KEY
    {
        public const string KEY = "FRM_CFG_LBL_PRIVATE_KEY";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Private Key" },
            { MultiLang.JPN,"プライベートキー" },
            { MultiLang.CHN,"密钥" }
        };
    }
}
