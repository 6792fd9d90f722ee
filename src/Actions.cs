/*
 * Turns an Action value into a page opened in a new browser window on the PC. For help and
 * connections, Call asks the Handler for the page address and hands it to
 * Browsers.OpenWithNewWindow; with a null Handler nothing opens.
 */
using System;

namespace Solrofen.Utils {
    public class Actions {
        public enum Action {
            UNKNOW = 0,
            ACT_PCHELP = 1, //别名pchelp
            ACT_PCCONNECTIONS = 2, //pcconnections
        }
        //跳到指定页面
        public static void Call(Action act, Handler hander = null, ClientPoint client = null, string param = "") {
            // UNKNOW and any unlisted value match no case, so Call returns without doing anything.
            switch (act) {
                case Action.ACT_PCHELP:
                    ShowHelpOnPC(hander, client);
                    break;
                case Action.ACT_PCCONNECTIONS:
                    ShowConnectionsOnPC(hander, client);
                    break;
            }
        }
        //在PC上查看帮助
        private static void ShowHelpOnPC(Handler hander, ClientPoint client) {
            if (hander != null) {
                Browsers.OpenWithNewWindow(hander.GetHelp());
            }
        }
        //在PC上查看连接
        private static void ShowConnectionsOnPC(Handler hander, ClientPoint client) {
            if (hander != null) {
                Browsers.OpenWithNewWindow(hander.GetConnections());
            }
        }
    }
}
