namespace Solrofen.Utils
{
    public class Online
    {
        /// <summary>
        /// 最新バージョン
        /// </summary>
        public const string LASTEST_VERSION = "version";
        /// <summary>
        /// プラス情報
        /// </summary>
        public const string PLUS_INFO = "plusinfo";
        /// <summary>
        /// プラスHTML Mouse用
        /// </summary>
        public const string PLUSHTML_PC = "plushtml_pc";
        /// <summary>
        /// プラスHTML Keypad用
        /// </summary>
        public const string PLUSHTML_MOBILE = "plushtml_mobile";
        /// <summary>
        ///　ライセンス
        /// </summary>
        public const string LICENSE = "license";
        public const string EXCEPTIOIN = "exceptioin";

        public const string PROJECT_NAME = "online-mouse-solrofen-com";

        public const string CONFIG_PLUSINFO = "basic.mouse.solrofen.com";


        /// <summary>
        /// This Method Load Plus Entity
        /// </summary>
        public static void GetPlusInfo()
        {
            Online.plus.Clean(true);
            Online.Ready = true;
        }
        public static bool Ready = false;
        public static Entity plus = new Entity();
    }
}
