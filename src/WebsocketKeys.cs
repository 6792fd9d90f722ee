using System.Text;

namespace Solrofen.Utils
{
    public class WebsocketKeys
    {
        /// <summary>
        /// クライアントマージャー
        /// </summary>
        public const string KEY_MERGER = ":::";
        /// <summary>
        /// メインマージャー
        /// </summary>
        public const string KEY_MERGER2 = "#;#";
        /// <summary>
        /// サブマージャー1
        /// </summary>
        public const string KEY_MERGER3 = "#,#";
        /// <summary>
        /// サブマージャー2
        /// </summary>
        public const string KEY_MERGER4 = "#:#";

        /// <summary>
        /// システムプログラム：PC用パイプ成功
        /// </summary>
        public const string SYS_CLIENT_PLAYER = "#SCP#";
        /// <summary>
        /// システムプログラム：同一通信クライアント切断
        /// </summary>
        public const string SYS_CLIENT_DISCONN = "#SCD#";
        /// <summary>
        /// システムプログラム：生存確認クライアント
        /// </summary>
        public const string SYS_CLIENT_SHAKE = "#SCS#";
        /// <summary>
        /// システムプログラム：初期化確認クライアント
        /// </summary>
        public const string SYS_CLIENT_HAND = "#SCH#";
        /// <summary>
        /// システムプログラム：通信開始
        /// </summary>
        public const string SYS_CLIENT_CONN = "#SCC#";
        /// <summary>
        /// システムプログラム：サービス停止
        /// </summary>
        public const string SYS_SERVICE_DOWN = "#SSD#";
        /// <summary>
        /// システムプログラム：モバイル用パイプ成功
        /// </summary>
        public const string SYS_CONN_ACCEPT = "#SCA#";
        /// <summary>
        /// システムプログラム：メッセージ
        /// </summary>
        public const string SYS_MESSAGE = "#SMG#";
        /// <summary>
        /// システムプログラム：QRコードURL請求
        /// </summary>
        public const string SYS_QRURL = "#SQR#";
        /// <summary>
        /// システムプログラム：Config Info
        /// </summary>
        public const string SYS_CONFIG = "#SCF#";

        /// <summary>
        /// Mobile Mode Request PCで画面をロックするメッセージ
        /// </summary>
        public const string WSREQ_SET_LOCKCLIENT = "#CSL#";
        /// <summary>
        /// Mobile Mode Request PC sound SetFlg（ON/OFF)メッセージ
        /// </summary>
        public const string WSREQ_SET_SOUND = "#CSS#";
        /// <summary>
        /// Mobile Mode Request Connection Infoメッセージ
        /// </summary>
        public const string WSREQ_CONNECTIONINFO = "#CCI#";
        /// <summary>
        /// Mobile Mode Request PClientHelpリストメッセージ
        /// </summary>
        public const string WSREQ_PCHELP = "#CCH#";
        /// <summary>
        /// Management Service Request Copy To Mobileメッセージ
        /// </summary>
        public const string WSREQ_COPYTOMOBILE = "#C2M#";
        /// <summary>
        /// Moderator Service Request Copy To Clipboardメッセージ
        /// </summary>
        public const string WSREQ_COPYTOPC = "#C2P#";
        /// <summary>
        /// Mobile Mode Request 切断メッセージ
        /// </summary>
        public const string WSREQ_LOGOFF = "#CLF#";

        /// <summary>
        /// Mobile Mode Request Start Menu Message.
        /// </summary>
        public const string WSREQ_STARTMENU = "#WWM#";

        /// <summary>
        /// Mouse Mode Request Browser F5 Messeage.
        /// </summary>
        public const string WSREQ_F5 = "#WF5#";

        /// <summary>
        /// Mouse Mode Request Softkeybourd Messeage.
        /// </summary>
        public const string WSREQ_SOFTKEYBOARD = "#WSK#";

        /// <summary>
        /// Mouse Mode Request ESC Key Messeage.
        /// </summary>
        public const string WSREQ_ESC = "#WEC#";
        /// <summary>
        /// Mouse Mode Request Enter Key Messeage.
        /// </summary>
        public const string WSREQ_ENTER = "#WET#";
        /// <summary>
        /// Mouse Mode Request ロックPC Messeage.
        /// </summary>
        public const string WSREQ_LOCKPC = "#WLP#";
        /// <summary>
        /// Mouse Mode Request シャットダウンPC Messeage.
        /// </summary>
        public const string WSREQ_SHUTDOWN = "#WSD#";
        /// <summary>
        /// Mobile Mode Request PC設定 Messeage.
        /// </summary>
        public const string WSREQ_PCSETTING = "#WPS#";
        /// <summary>
        /// Mobile Mode Request PC Remote Connect Messeage.
        /// </summary>
        public const string WSREQ_PCCONTORL = "#WPC#";
        /// <summary>
        /// Mobile Mode Request PrtSc Key Messeage.
        /// </summary>
        public const string WSREQ_PRTSC = "#WPT#";
        /// <summary>
        /// Mobile Mode Request Change Mode Message.
        /// </summary>
        public const string WSREQ_MODE_VERSION = "#FMV#";
        public static readonly string[] KEY_SPLIT = new[] { WebsocketKeys.KEY_MERGER };
        static readonly byte[] DISCONNECT = new byte[] { 0x03, 0xE9 };
        public static readonly string DISCONNECTION = System.Text.Encoding.UTF8.GetString(DISCONNECT, 0, DISCONNECT.Length);
        
    }
}
