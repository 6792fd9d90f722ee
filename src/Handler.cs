/*
 * Base for a web-socket handler: it keeps the connected ClientPoint objects keyed by Sid, answers
 * a few built-in request commands, broadcasts to clients and runs the shutdown sequence.
 * Subclasses supply validation, sizes, URLs and HTML through virtual methods whose base versions
 * return empty or zero values. A client enters through Add, which validates and registers it
 * before upgrading and waiting on it. It leaves through OnClientDisconnected, which notifies the
 * others, removes it and updates the WSServer player or monitor count. The broadcast, lookup and
 * clipboard checks all read the same Clients dictionary.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Threading;
using System.Linq;

namespace Solrofen.Utils
{
    public class Handler
    {
        public static readonly string Name;
        public int ClientsCount
        {
            get
            {
                return this.Clients.Count;
            }
        }

        public bool MainApp
        {
            get;
            set;
        }

        protected static Pool POOL
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by ClientPoint.Sid; Add throws on a duplicate Sid.
        /// </summary>
        protected IDictionary<string, ClientPoint> Clients = new ConcurrentDictionary<string, ClientPoint>();
        protected Dictionary<string, string> KeyPool = new Dictionary<string, string>();
        private string _securitykey = "";

        public Handler() { }

        /// <summary>
        /// Uses the configured key when one is set, otherwise eight random lowercase letters or
        /// digits. SecurityKey stays "" until this runs.
        /// </summary>
        public void MakeSecurity8()
        {
            _securitykey = string.IsNullOrEmpty(Config.SecurityKey)? Letter.RandomString(8) : Config.SecurityKey;
        }

        public string SecurityKey
        {
            get
            {
                return _securitykey;
            }
        }

        /// <summary>
        /// The base version always throws, so Add can only succeed when a subclass overrides this;
        /// throwing rejects the client.
        /// </summary>
        public virtual void Validate(ClientPoint cp)
        {
            throw new Exception("");
        }

        /// <summary>
        /// Order matters: the client is validated before it is stored, and it is stored with its
        /// Parent set before Upgrade and Wait run.
        /// </summary>
        public virtual void Add(ClientPoint client)
        {
            this.Validate(client);
            this.Clients.Add(client.Sid, client);
            client.Parent = this;
            client.Upgrade();
            client.Wait();
        }

        /// <summary>
        /// Returns zero here; MAX_SEND_SIZE reads through this method, so subclasses set the limit.
        /// </summary>
        protected virtual int GetMaxSendSize()
        {
            return 0;
        }

        public int MAX_SEND_SIZE
        {
            get
            {
                return this.GetMaxSendSize();
            }
        }

        protected virtual int GetMaxReceiveSize()
        {
            return 0;
        }

        public int MAX_RECEIVE_SIZE
        {
            get
            {
                return this.GetMaxReceiveSize();
            }
        }

        /// <summary>
        /// Clears the key pool, then closes and drops every client.
        /// </summary>
        public virtual void Dispose()
        {
            this.KeyPool.Clear();
            this.Clear();
        }

        public virtual void Clear()
        {
            foreach (ClientPoint client in this.Clients.Values)
            {
                client.Close();
            }
            this.Clients.Clear();
        }

        public virtual void OnMessage(ClientPoint client, string message)
        {
            
        }

        /// <summary>
        /// Returns true when the command was handled here and false to leave it to the caller. The
        /// command is the first non-empty piece of the split message, so the message needs at least
        /// one such piece or temp[0] throws.
        /// </summary>
        public virtual bool OnRequestEvent(ClientPoint client, string message)
        {
            string[] temp = message.Split(WebsocketKeys.KEY_SPLIT, StringSplitOptions.RemoveEmptyEntries);
            switch (temp[0])
            {
                // Only the Monitor0 client gets a reply, but the command counts as handled for any
                // sender.
                case "#SQR#":
                    if (client.Player == ClientPoint.PlayerType.Monitor0) 
                    {
                        // Waits 5000 ms when Online is ready and either extra field has content,
                        // otherwise 1500 ms, before replying.
                        if(Online.Ready)
                        {
                            if (! string.IsNullOrEmpty(Online.plus.Get("plushtml_pc")) || !string.IsNullOrEmpty(Online.plus.Get("plusinfo")) )
                            {
                                Thread.Sleep(5000);
                            }
                            else
                            {
                                Thread.Sleep(1500);
                            }
                        }
                        else
                        {
                            Thread.Sleep(1500);
                        }

                        // The reply goes back to this client only.
                        client.Send("#SQR#:::" + GetMobileHomeURL(), ClientPoint.PlayerType.Self);
                    }
                    return true;
                case "#SCF#":
                    client.FetchKeyConfigs();
                    return true;
                default:
                    return false;
            }
        }

        public virtual bool IsGoodURL(string url, Dictionary<string, string> param)
        {
            return false;
        }

        public virtual string GetHTMLByURL(string url)
        {
            return string.Empty;
        }

        public virtual string GetPCHomeURL()
        {
            return string.Empty;
        }

        public virtual string GetMobileHomeURL()
        {
            return string.Empty;
        }

        public virtual string GetHTML(string key)
        {
            return string.Empty;
        }

        public virtual string GetURL(string key)
        {
            return string.Empty;
        }

        public virtual bool IsWebSocketURL(string url, Dictionary<string, string> param)
        {
            return false;
        }

        public virtual int GetMaxPlayer()
        {
            return 0;
        }

        public virtual int GetMaxMoniter()
        {
            return 0;
        }

        public virtual string GetVersion()
        {
            return "";
        }

        /// <summary>
        /// Announces the departure to all clients before closing and removing this one. Player
        /// values below 50 count as players and anything else as monitors, which decides the
        /// counter to decrement.
        /// </summary>
        public virtual void OnClientDisconnected(ClientPoint client)
        {
            WSServer.Log.Info("web socket connection closed (" + client.IP + ")");

            this.Boardcast("#SCD#:::" + client.IP + ":::" + client.Sid, ClientPoint.PlayerType.All);

            client.Close();
            if (this.Clients.ContainsKey(client.Sid))
                this.Clients.Remove(client.Sid);

            if (client.Player < ClientPoint.PlayerType.Monitor0)
            {
                WSServer.MinusPlayer();
            }
            else
            {
                WSServer.MinusMoniter();
            }
        }

        /// <summary>
        /// Sends the #SCH# greeting only if this client's Sid is already registered; otherwise
        /// nothing is sent.
        /// </summary>
        public virtual void OnClientConnected(ClientPoint client)
        {
            WSServer.Log.Info("web socket connection start (" + client.IP + ")");
            foreach (ClientPoint p in this.Clients.Values)
            {
                if (p.Sid == client.Sid)
                {
                    p.Send("#SCH#:::", ClientPoint.PlayerType.Self);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs three passes with 500 ms pauses: a goodbye message to each client, then #SSD#, then
        /// closing each TCP connection. Each call is wrapped, so one failing client does not stop
        /// the rest.
        /// </summary>
        public virtual void OnServerClosed()
        {
            Messages message = new Messages("Service Is Down", "", Messages.MessageLevel.Information);
            message.TitleText = "Good Bye";

            foreach (ClientPoint p in this.Clients.Values)
            {
                try
                {
                    p.Send("#SMG#:::" + message.ToMessageString(), ClientPoint.PlayerType.Self);
                }
                catch { }
            }
            Thread.Sleep(500);
            foreach (ClientPoint p in this.Clients.Values)
            {
                try
                {
                    p.Send("#SSD#:::", ClientPoint.PlayerType.All);
                }
                catch { }

            }
            Thread.Sleep(500);

            foreach (ClientPoint p in this.Clients.Values)
            {
                try
                {
                    p.Client.Close();
                }
                catch { }

            }
        }

        /// <summary>
        /// Only the /panel page gets a replacement, $APPHOME$ set to the PC home URL.
        /// Dictionary.Add throws if that key is already in replace.
        /// </summary>
        public virtual void AddReplacesEx(Dictionary<string, string> replace, string url)
        {
            if (url.EndsWith("/home"))
            {
                
            }
            else if (url.EndsWith("/panel"))
            {
                replace.Add("$APPHOME$", GetPCHomeURL());
            }
            else if (url.EndsWith("/client"))
            {

            }
            else if (url.EndsWith("/welcome"))
            {

            }
            else if (url.EndsWith("/connections"))
            {

            }
            else if (url.EndsWith("/free"))
            {

            }
            else if (url.EndsWith("/help"))
            {

            }
            else if (url.EndsWith("/mb.ws.js"))
            {

            }
            else if (url.EndsWith("/pc.ws.js"))
            {

            }
        }

        public virtual string GetAppPath(string url, Dictionary<string, string> param = null)
        {
            return string.Empty;
        }

        public virtual string GetHelp()
        {
            return "/help";
        }

        public virtual string GetConnections()
        {
            return "/connections";
        }

        /// <summary>
        /// Accepts a clipboard request when a registered client has the request's sid, the same
        /// clipboard key (cpk) and the same IP. Missing parameters are treated as empty strings.
        /// </summary>
        public bool IsGoodClipboardLoad(string url, ClientPoint client)
        {
            string cpk = "";
            string sid = "";
            if (client.Paramter.ContainsKey("cpk"))
            {
                cpk = client.Paramter["cpk"];
            }
            if (client.Paramter.ContainsKey("sid"))
            {
                sid = client.Paramter["sid"];
            }

            foreach (ClientPoint p in this.Clients.Values)
            {
                if (p.Sid == sid && p.ClipboardGUID == cpk && p.IP == client.IP)
                {
                    // With the clr parameter, the matched client's stored clipboard key is
                    // replaced.
                    if (client.Paramter.ContainsKey("clr"))
                    {
                        p.ClipboardGUID = Guid.NewGuid().ToString();
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds an HTML fragment with one block per client, separated by &lt;BR&gt;. The name
        /// line appears only for named clients, and the start time uses a 12-hour clock.
        /// </summary>
        public string ClientsToString()
        {
            string dtl = "";
            foreach (ClientPoint p in this.Clients.Values)
            {
                dtl += " ・" + p.PlayerString + ":" + p.IP + "<BR>" + (string.IsNullOrEmpty(p.Name)?"":"   - name:" + p.Name + "<BR>")
                    + "   - start at " + p.ConnectStart.ToString("hh:mm:ss") + " on " + p.Device.ToString() + "|" + p.OS.ToString() + " by " + p.Browser.ToString() + "<BR><BR>";
            }
            return dtl;
        }

        /// <summary>
        /// Returns the first client of the given type whose Sid differs from sid, or null if there
        /// is none. Which client is found first follows dictionary order.
        /// </summary>
        public ClientPoint GetPlayer(ClientPoint.PlayerType p, string sid)
        {
            foreach (ClientPoint c in this.Clients.Values)
            {
                if (c.Player == p && c.Sid != sid)
                {
                    return c;
                }
            }
            return null;
        }


        #region "   boardcast   "

        private static Guid _shutdownkey = Guid.Empty;
        private static Guid _logoffkey = Guid.Empty;
        private static Guid _lockkey = Guid.Empty;

        /// <summary>
        /// Sends only to clients that are WS-ready and open. A failing client is skipped silently
        /// so the rest still receive the data, and types is passed through to each Send.
        /// </summary>
        public void Boardcast(string data, ClientPoint.PlayerType types)
        {
            foreach (string key in this.Clients.Keys)
            {
                try
                {
                    if (this.Clients[key] != null && this.Clients[key].WSReady && this.Clients[key].Status == ConnectStatus.Open)
                    {
                        this.Clients[key].Send(data, types);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same filtering as the string overload, for raw bytes.
        /// </summary>
        public void Boardcast(byte[] data, ClientPoint.PlayerType types)
        {
            foreach (string key in this.Clients.Keys)
            {
                try
                {
                    if (this.Clients[key] != null && this.Clients[key].WSReady && this.Clients[key].Status == ConnectStatus.Open)
                    {
                        this.Clients[key].Send(data, types);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same filtering again, for an image.
        /// </summary>
        public void Boardcast(Bitmap img, ClientPoint.PlayerType types)
        {
            foreach (string key in this.Clients.Keys)
            {
                try
                {
                    if (this.Clients[key] != null && this.Clients[key].WSReady && this.Clients[key].Status == ConnectStatus.Open)
                    {
                        this.Clients[key].Send(img, types);
                    }
                }
                catch { }
            }
        }
        #endregion
    }
}
