/*
 * Describes one dialog message for a client and flattens it into a key/value string. The
 * constructor picks the title text, icon path and a one-letter level from the level argument, and
 * shows only a cancel button named Close; callers change the public properties afterwards and then
 * call ToMessageString, whose output SolrofenException prefixes with SYS_MESSAGE before sending.
 */
namespace Solrofen.Utils
{
    /// <summary>
    /// メッセージクラス
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// メッセージレベル列挙
        /// </summary>
        public enum MessageLevel
        {
            Information = 0,
            Warning = 1,
            Error = 2,
            Question = 3
        };
        public string Name { get; set; }
        /// <summary>
        /// One letter set by the constructor: i, w or e.
        /// </summary>
        public string Level { get; set; }
        public string TitleIcon { get; set; }
        public string TitleText { get; set; }
        public string MessageIcon { get; set; }
        public string MessagePicutre { get; set; }
        public string MessageText { get; set; }
        public bool OkButton { get; set; }
        public string OkButtonName { get; set; }
        public string OkButtonCommand { get; set; }
        public bool NoButton { get; set; }
        public string NoButtonName { get; set; }
        public string NoButtonCommand { get; set; }
        public bool CancelButton { get; set; }
        public string CancelButtonName { get; set; }
        public string CancelButtonCommand { get; set; }
        public string URL { get; set; }
        /// <summary>
        /// Sent last, under the cod key; empty by default.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// メッセージクラスのコンストラクタ
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="name"></param>
        /// <param name="level"></param>
        public Messages(string msg, string name = "", MessageLevel level = MessageLevel.Information)
        {
            this.Name = name;
            this.MessageText = msg;
            switch (level)
            {
                case MessageLevel.Warning:
                    this.TitleText = "Warning";
                    this.TitleIcon = "../img/warn.png";
                    this.Level = "w";
                    break;
                case MessageLevel.Error:
                    this.TitleText = "Error";
                    this.TitleIcon = "../img/error.png";
                    this.Level = "e";
                    break;
                case MessageLevel.Information:
                // Question and any value outside the enum fall through to the Information title
                // and icon.
                default:
                    this.TitleText = "Information";
                    this.TitleIcon = "../img/info.png";
                    this.Level = "i";
                    break;
            }
            // MessageIcon, MessagePicutre and URL are not set here, so they stay null and print as
            // empty text in ToMessageString.
            this.OkButton = false;
            this.NoButton = false;
            this.CancelButton = true;
            this.OkButtonName = "";
            this.NoButtonName = "";
            this.CancelButtonName = "Close";
            this.OkButtonCommand = "";
            this.NoButtonCommand = "";
            this.Code = "";
            this.CancelButtonCommand = "";
        }
        public string ToMessageString()
        {
            // Each field becomes key#:#value followed by #;#, with booleans printed as True or
            // False. Example for new Messages("Hi"):
            // "nm#:##;#lvl#:#i#;#tti#:#../img/info.png#;#ttt#:#Information#;#mgt#:#Hi#;#" and so
            // on through "cod#:##;#".
            return "nm#:#"+this.Name+"#;#lvl#:#"+this.Level+"#;#tti#:#"+this.TitleIcon+"#;#ttt#:#"+
                this.TitleText+"#;#mgt#:#"+this.MessageText+"#;#mgi#:#"+this.MessageIcon+
                "#;#msp#:#"+this.MessagePicutre+"#;#url#:#"+this.URL+"#;#ok#:#"+this.OkButton.ToString()+"#;#okn#:#"+
                this.OkButtonName+"#;#okc#:#"+this.OkButtonCommand+"#;#no#:#"+this.NoButton.ToString()+
                "#;#non#:#"+this.NoButtonName+"#;#noc#:#"+this.NoButtonCommand+"#;#cl#:#"+
                this.CancelButton.ToString()+"#;#cln#:#"+this.CancelButtonName+"#;#clc#:#"+
                this.CancelButtonCommand+ "#;#cod#:#" + this.Code + "#;#";
        }
    }
}
