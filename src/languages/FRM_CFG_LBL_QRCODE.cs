/*
 * Holds the "Show QR Code" label in English, Japanese and Chinese, keyed by MultiLang, plus KEY
 * naming the class.
 */
using System.Collections.Generic;


namespace Solrofen.Utils.languages
{
    public class FRM_CFG_LBL_QRCODE
    {
        public const string KEY = "FRM_CFG_LBL_QRCODE";
        public static Dictionary<MultiLang, string> Text = new Dictionary<MultiLang, string> {
            { MultiLang.ENG,"Show QR Code" },
            { MultiLang.JPN,"QRコード表示" },
            { MultiLang.CHN,"显示二维码" }
        };
    }
}
