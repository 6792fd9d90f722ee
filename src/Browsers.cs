/*
 * Picks a browser installed on the PC and starts it as a separate process to show this program's
 * pages. Refesh must run first: it checks Chrome, then Edge, and records the winner in Name.
 * OpenWithNewWindow and OpenHomePage pick the Chrome or Edge launcher based on Name. Relative page
 * paths become full addresses built from Config.Protocol, Host.IP and Config.Port. The home page's
 * process is kept so that CloseHomepage can kill it later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Solrofen.Utils {
    public class Browsers {
        public enum Brand {
            Unknow = 0,
            Chrome = 1,
            Edge = 2,
            IE = 3,
            Safari = 4,
        }
        private static Dictionary<string, string> _browsers = new Dictionary<string, string>();
        /// <summary>
        /// Holds only the latest process started with ishomeqr set; a newer home page replaces the
        /// reference without closing the earlier window.
        /// </summary>
        private static Process _homepage = null;
        /// <summary>
        /// Stays Unknow until Refesh finds a browser, and while it is Unknow both open methods do
        /// nothing.
        /// </summary>
        public static Brand Name = Brand.Unknow;

        //chrome浏览器部分
        //注册表定义
        private const string REG_CHROME_PATH = @"HKEY_CURRENT_USER\Software\Google\Chrome\BLBeacon";
        private const string REG_CHROME_VER = @"version";
        private const string REG_CHROME_COMMAND = @"HKEY_CLASSES_ROOT\ChromeHTML\shell\open\command";
        private const string REG_CHROME = "chrome.exe";
        /// <summary>
        /// Set by GetChromePath and used as the executable by OpenNewChrome, so GetChromePath has
        /// to run before a Chrome window is opened.
        /// </summary>
        private static string CHROME = "";

        //edge浏览器部分
        //注册表定义
        private const string REG_EDGE_PATH = @"\HKEY_CURRENT_USER\SOFTWARE\Microsoft\Edge\BLBeacon";
        private const string REG_EDGE_VER = @"version";
        private const string REG_EDGE_COMMAND = @"\HKEY_LOCAL_MACHINE\SOFTWARE\Clients\StartMenuInternet\Microsoft Edge\Capabilities";
        private const string REG_EDGE = "edge.exe";
        private static string EDGE = @"start msedge ";

        //刷新
        public static void Refesh() {
            // Chrome wins when both are installed; Edge is tried only when the Chrome check fails.
            if(IsChromeAvailable()) {
                Name = Brand.Chrome;
                GetChromePath();
                return;
            }
            if(IsEdgeAvailable()) {
                Name = Brand.Edge;
                GetEdgePath();
                return;
            }
            Name = Brand.Unknow;
        }

        //chrome浏览器部分
        //判断是否存在
        public static bool IsChromeAvailable() {
            // Chrome counts as present whenever its version value reads back as anything other
            // than an empty string.
            if((Host.ReadRegistry(REG_CHROME_PATH, REG_CHROME_VER) == string.Empty)) {
                return false;
            }
            return true;
        }
        //取得Chrome路径
        public static string GetChromePath() {
            var v = Host.ReadRegistry(REG_CHROME_COMMAND, "");
            // Keeps the command text up to the end of chrome.exe and drops the quotes, so
            // "X\chrome.exe" -- "%1" yields X\chrome.exe.
            CHROME = v.Substring(0, v.IndexOf(REG_CHROME) + REG_CHROME.Length).Replace("\"", "");
            return CHROME;
        }
        //打开新窗口
        private static void OpenNewChrome(string url, bool ishomeqr = false, bool exurl = false) {
            try {
                var pr = new Process();
                pr.StartInfo.FileName = CHROME;
                // With exurl the address is used unchanged; otherwise /help or help becomes
                // Protocol+IP:Port/help, adding the slash only when it is missing, and the window
                // flags follow the address.
                if(exurl) {
                    pr.StartInfo.Arguments = url + " --new-window --start-maximized --app";
                }
                else if(url.StartsWith("/")) {
                    pr.StartInfo.Arguments = Config.Protocol + Host.IP + ":" + Config.Port.ToString() + url + " --new-window --start-maximized --app";
                }
                else {
                    pr.StartInfo.Arguments = Config.Protocol + Host.IP + ":" + Config.Port.ToString() + "/" + url + " --new-window --start-maximized --app";
                }
                pr.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                pr.Start();
                // The process is recorded only after Start succeeds; any exception is swallowed,
                // so _homepage keeps its previous value.
                if(ishomeqr) {
                    _homepage = pr;
                }
                else {
                    pr.Dispose();
                }
            }
            catch {
            }
        }

        //edge浏览器部分
        //判断是否存在
        public static bool IsEdgeAvailable() {
            if(System.IO.File.Exists(Host.PROGRAM_FILES + @"\Microsoft\Edge\Application\msedge.exe")) {
                return true;
            }
            return false;
        }
        //获取Edge路径
        public static string GetEdgePath() {
            return Host.PROGRAM_FILES + @"\Microsoft\Edge\Application\msedge.exe";
        }
        //打开新窗口
        private static void OpenNewEdge(string url, bool ishomeqr = false, bool exurl = false) {
            try {
                var pr = new Process();
                pr.StartInfo.FileName = GetEdgePath();
                // Uses the same address rules as OpenNewChrome, but Edge gets only the address,
                // with no window flags.
                if(exurl) {
                    pr.StartInfo.Arguments = url;
                }
                else if(url.StartsWith("/")) {
                    pr.StartInfo.Arguments = Config.Protocol + Host.IP + ":" + Config.Port.ToString() + url;
                }
                else {
                    pr.StartInfo.Arguments = Config.Protocol + Host.IP + ":" + Config.Port.ToString() + "/" + url;
                }
                pr.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                pr.Start();
                if(ishomeqr) {
                    _homepage = pr;
                }
                else {
                    pr.Dispose();
                }
            }
            catch(Exception) {
            }
        }

        //取得浏览器路径
        public static string GetBrowserPath() {
            // Checks Chrome before Edge, as Refesh does, but leaves Name unchanged; an empty
            // result means neither was found.
            if(IsChromeAvailable()) {
                return GetChromePath();
            }
            if(IsEdgeAvailable()) {
                return GetEdgePath();
            }
            return "";
        }

        //用指定浏览器打开新窗口
        public static void OpenWithNewWindow(string url) {
            if(Name == Brand.Chrome) {
                OpenNewChrome(url);
                return;
            }
            if(Name == Brand.Edge) {
                OpenNewEdge(url);
                return;
            }
        }
        //用指定浏览器打开home页面
        public static void OpenHomePage(string url) {
            // The home page address is a full one (Handler.GetPCHomeURL), so it is used unchanged.
            if(Name == Brand.Chrome) {
                OpenNewChrome(url, true, true);
                return;
            }
            if(Name == Brand.Edge) {
                OpenNewEdge(url, true, true);
                return;
            }
        }
        //关闭home页面
        public static void CloseHomepage() {
            if(_homepage != null) {
                try {
                    // Kill can throw, for example when the window has already exited; the error is
                    // ignored and the reference is cleared anyway, so a second call does nothing.
                    _homepage.Kill();
                }
                catch {
                }
                _homepage = null;
            }
        }
    }
}
