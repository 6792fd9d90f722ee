/*
 * The program's handler: pages and their files come from Defines, the PC home page (/home) holds
 * the Monitor0 web socket and the phone's page (/client) the Player0 one, and a client's message
 * naming a button of its menu runs that button's action.
 */
using System;
using System.Collections.Generic;
using Solrofen.Utils;
using Solrofen.Utils.Menus;

namespace Solrofen.WebServer
{
    public class MainHandler : Handler
    {
        protected override int GetMaxSendSize()
        {
            return 65536;
        }

        protected override int GetMaxReceiveSize()
        {
            return 65536;
        }

        /// <summary>
        /// Refuses a client whose su parameter is not this handler's key, and one past the
        /// player or monitor limit of WSServer.
        /// </summary>
        public override void Validate(ClientPoint cp)
        {
            if (!cp.Paramter.ContainsKey(HttpResource.HTTP_URL_SECURITYUP) || cp.Paramter[HttpResource.HTTP_URL_SECURITYUP] != this.SecurityKey)
            {
                throw new SolrofenException("Bad Security Key", cp);
            }
            if (cp.URL.ToLower() == Defines.GetURL(Defines.HOME_HOME))
            {
                cp.Player = ClientPoint.PlayerType.Monitor0;
                WSServer.AddMoniter();
            }
            else
            {
                cp.Player = ClientPoint.PlayerType.Player0;
                WSServer.AddPlayer();
            }
        }

        public override bool IsWebSocketURL(string url, Dictionary<string, string> param)
        {
            return url.ToLower() == Defines.GetURL(Defines.HOME_HOME) || url.ToLower() == Defines.GetURL(Defines.HOME_CLIENT);
        }

        public override bool IsGoodURL(string url, Dictionary<string, string> param)
        {
            return Defines.IsGoodURL(url);
        }

        public override string GetHTMLByURL(string url)
        {
            return Defines.GetHTMLByURL(url);
        }

        public override string GetHTML(string key)
        {
            return Defines.GetHTML(key);
        }

        public override string GetURL(string key)
        {
            return Defines.GetURL(key);
        }

        public override string GetPCHomeURL()
        {
            return this.GetKeyedURL(Defines.HOME_HOME);
        }

        public override string GetMobileHomeURL()
        {
            return this.GetKeyedURL(Defines.HOME_CLIENT);
        }

        private string GetKeyedURL(string key)
        {
            return Config.Protocol + Host.IP + ":" + Config.Port.ToString() + Defines.GetURL(key) + "?" + HttpResource.HTTP_URL_SECURITYUP + "=" + this.SecurityKey;
        }

        public override void AddReplacesEx(Dictionary<string, string> replace, string url)
        {
            base.AddReplacesEx(replace, url);
            if (url.EndsWith(Defines.GetURL(Defines.HOME_CONNECTIONS)))
            {
                replace.Add("$CONNECTIONS$", this.ClientsToString());
            }
        }

        /// <summary>
        /// A message naming the FUNCTION of a button in the client's menu runs the action of that
        /// alias (ACT_ and the alias in capitals); any other message does nothing.
        /// </summary>
        public override void OnMessage(ClientPoint client, string message)
        {
            MenuItem item = new FullMenu(client).GetMenuItem(message);
            Actions.Action act;
            if (item != null && Enum.TryParse("ACT_" + item.Get(MenuItem.FUNCTION).ToUpper(), out act))
            {
                Actions.Call(act, this, client);
            }
        }
    }
}
