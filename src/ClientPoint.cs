/*
 * One browser connection, made by WSServer from its TcpClient and its HTTP request head: the
 * request path, the headers, the query string (Paramter) and the device, OS and browser read from
 * User-Agent. A web socket request is upgraded with the RFC 6455 handshake; Wait then reads the
 * client's frames until it leaves, and Send writes frames to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Solrofen.Utils.Menus;

namespace Solrofen.Utils
{
    public class ClientPoint
    {
        /// <summary>
        /// Players are below 50 and monitors from 50; Self and All are only targets of Send.
        /// </summary>
        public enum PlayerType
        {
            Player0 = 0,
            Monitor0 = 50,
            Self = 98,
            All = 99
        }

        public enum DeviceType { PC, Mobile }

        public enum OSType { Unknow, Windows, Android, IOS, Mac, Linux }

        const string WEBSOCKET_GUID = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        object _sendlock = new object();

        public TcpClient Client { get; private set; }
        public Handler Parent { get; set; }
        public PlayerType Player { get; set; }
        public string PlayerString
        {
            get
            {
                return this.Player.ToString();
            }
        }
        public string IP { get; private set; }
        public string Sid { get; private set; }
        public string ClipboardGUID { get; set; }
        public string Name { get; set; }
        public DateTime ConnectStart { get; private set; }
        public DeviceType Device { get; private set; }
        public OSType OS { get; private set; }
        public Browsers.Brand Browser { get; private set; }
        public bool WSReady { get; private set; }
        public ConnectStatus Status { get; private set; }
        public Dictionary<string, string> Paramter { get; private set; }
        /// <summary>
        /// The request headers by name, ignoring case; the request path is kept under AccessURL.
        /// </summary>
        public Dictionary<string, string> Headers { get; private set; }

        public string URL
        {
            get
            {
                return this.Headers[HttpResource.HTTPHEADER_ACCESS_URL];
            }
        }

        public bool IsWebSocket
        {
            get
            {
                return this.GetHeader(HttpResource.HTTPHEADER_UPGRADE).ToLower() == "websocket";
            }
        }

        public ClientPoint(TcpClient client, string head)
        {
            this.Client = client;
            this.IP = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
            this.ConnectStart = DateTime.Now;
            this.Name = "";
            this.ClipboardGUID = Guid.NewGuid().ToString();
            this.Status = ConnectStatus.Closed;
            this.Paramter = new Dictionary<string, string>();
            this.Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // "GET /path?a=1&b=2 HTTP/1.1", then one "Name: value" line a header.
            string[] lines = head.Split(SplitLetter.NL_CRLF, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(Letter.COLON);
                if (colon > 0)
                {
                    this.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                }
            }
            string[] target = lines[0].Split(SplitLetter.SPACE, StringSplitOptions.RemoveEmptyEntries)[1].Split(SplitLetter.QUEST, 2, StringSplitOptions.None);
            this.Headers[HttpResource.HTTPHEADER_ACCESS_URL] = target[0];
            if (target.Length > 1)
            {
                foreach (string pair in target[1].Split(SplitLetter.AND, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split(SplitLetter.EQUAL, 2, StringSplitOptions.None);
                    this.Paramter[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace("+", " ")) : "";
                }
            }
            this.Sid = this.Paramter.ContainsKey(HttpResource.HTTP_URL_CLIENTKEY) ? this.Paramter[HttpResource.HTTP_URL_CLIENTKEY] : Guid.NewGuid().ToString();

            // Android agents also name Linux and iPhone agents name Mac OS, and Edge agents name
            // Chrome and Safari too, so the narrower names are tested first.
            string agent = this.GetHeader(HttpResource.HTTPHEADER_USER_AGENT);
            this.Device = (agent.Contains("Mobi") || agent.Contains("Android")) ? DeviceType.Mobile : DeviceType.PC;
            if (agent.Contains("Windows")) this.OS = OSType.Windows;
            else if (agent.Contains("Android")) this.OS = OSType.Android;
            else if (agent.Contains("iPhone") || agent.Contains("iPad")) this.OS = OSType.IOS;
            else if (agent.Contains("Mac OS")) this.OS = OSType.Mac;
            else if (agent.Contains("Linux")) this.OS = OSType.Linux;
            if (agent.Contains("Edg")) this.Browser = Browsers.Brand.Edge;
            else if (agent.Contains("Chrome") || agent.Contains("CriOS")) this.Browser = Browsers.Brand.Chrome;
            else if (agent.Contains("Safari")) this.Browser = Browsers.Brand.Safari;
            else if (agent.Contains("Trident") || agent.Contains("MSIE")) this.Browser = Browsers.Brand.IE;
        }

        private string GetHeader(string name)
        {
            return this.Headers.ContainsKey(name) ? this.Headers[name] : "";
        }

        /// <summary>
        /// Answers the handshake: 101 with Sec-WebSocket-Accept, the Base64 SHA-1 of the client's
        /// Sec-WebSocket-Key joined with the RFC 6455 GUID.
        /// </summary>
        public void Upgrade()
        {
            string accept;
            using (SHA1 sha1 = SHA1.Create())
            {
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(this.GetHeader(HttpResource.HTTPHEADER_WEBSOCKET_KEY) + WEBSOCKET_GUID)));
            }
            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            this.Client.GetStream().Write(answer, 0, answer.Length);
            this.WSReady = true;
            this.Status = ConnectStatus.Open;
        }

        /// <summary>
        /// Returns when the client leaves: a close frame, a broken connection or a frame over
        /// Parent.MAX_RECEIVE_SIZE all end in Parent.OnClientDisconnected.
        /// </summary>
        public void Wait()
        {
            this.Parent.OnClientConnected(this);
            try
            {
                string message;
                while ((message = this.ReadMessage()) != null)
                {
                    if (!this.Parent.OnRequestEvent(this, message))
                    {
                        this.Parent.OnMessage(this, message);
                    }
                }
            }
            catch (Exception ex)
            {
                if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
                    WSServer.Log.Debug("web socket read ended (" + this.IP + "): " + ex.Message);
            }
            this.Parent.OnClientDisconnected(this);
        }

        /// <summary>
        /// The next text message, or null on a close frame; other frames are skipped.
        /// </summary>
        private string ReadMessage()
        {
            Stream ns = this.Client.GetStream();
            while (true)
            {
                byte[] head = ReadBytes(ns, 2);
                long length = head[1] & 0x7F;
                if (length >= 126)
                {
                    byte[] ext = ReadBytes(ns, length == 126 ? 2 : 8);
                    length = 0;
                    foreach (byte b in ext)
                    {
                        length = (length << 8) | b;
                    }
                }
                if (this.Parent.MAX_RECEIVE_SIZE > 0 && length > this.Parent.MAX_RECEIVE_SIZE)
                {
                    throw new IOException("Over Max Receive Size:" + length.ToString());
                }
                byte[] mask = (head[1] & 0x80) != 0 ? ReadBytes(ns, 4) : null;
                byte[] data = ReadBytes(ns, (int)length);
                for (int i = 0; mask != null && i < data.Length; i++)
                {
                    data[i] ^= mask[i % 4];
                }
                switch (head[0] & 0x0F)
                {
                    case 0x1:
                        return Encoding.UTF8.GetString(data);
                    case 0x8:
                        return null;
                }
            }
        }

        private static byte[] ReadBytes(Stream ns, int count)
        {
            byte[] data = new byte[count];
            for (int done = 0; done < count;)
            {
                int n = ns.Read(data, done, count - done);
                if (n <= 0)
                {
                    throw new IOException("Connection Closed");
                }
                done += n;
            }
            return data;
        }

        public void Send(string data, PlayerType types)
        {
            this.Send(0x1, Encoding.UTF8.GetBytes(data), types);
        }

        public void Send(byte[] data, PlayerType types)
        {
            this.Send(0x2, data, types);
        }

        public void Send(Bitmap img, PlayerType types)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                this.Send(0x2, ms.ToArray(), types);
            }
        }

        /// <summary>
        /// Sends only when types is All, Self or this client's own Player, in frames of at most
        /// Parent.MAX_SEND_SIZE bytes where the handler sets it.
        /// </summary>
        private void Send(int opcode, byte[] data, PlayerType types)
        {
            if (types != PlayerType.All && types != PlayerType.Self && types != this.Player)
            {
                return;
            }
            int size = (this.Parent != null && this.Parent.MAX_SEND_SIZE > 0) ? this.Parent.MAX_SEND_SIZE : data.Length;
            lock (_sendlock)
            {
                int offset = 0;
                do
                {
                    int n = Math.Min(size, data.Length - offset);
                    this.WriteFrame((offset == 0 ? opcode : 0) | (offset + n >= data.Length ? 0x80 : 0), data, offset, n);
                    offset += n;
                } while (offset < data.Length);
            }
        }

        private void WriteFrame(int first, byte[] data, int offset, int count)
        {
            MemoryStream frame = new MemoryStream();
            frame.WriteByte((byte)first);
            if (count < 126)
            {
                frame.WriteByte((byte)count);
            }
            else if (count <= 0xFFFF)
            {
                frame.WriteByte(126);
                frame.WriteByte((byte)(count >> 8));
                frame.WriteByte((byte)count);
            }
            else
            {
                frame.WriteByte(127);
                for (int i = 7; i >= 0; i--)
                {
                    frame.WriteByte((byte)((long)count >> (8 * i)));
                }
            }
            frame.Write(data, offset, count);
            this.Client.GetStream().Write(frame.ToArray(), 0, (int)frame.Length);
        }

        /// <summary>
        /// Sends a close frame when the web socket is open, then closes the connection.
        /// </summary>
        public void Close()
        {
            if (this.Status == ConnectStatus.Open)
            {
                try
                {
                    lock (_sendlock)
                    {
                        this.WriteFrame(0x88, new byte[0], 0, 0);
                    }
                }
                catch { }
            }
            this.WSReady = false;
            this.Status = ConnectStatus.Closed;
            this.Client.Close();
        }

        /// <summary>
        /// Answers #SCF# with this client's menu, its codes made anew.
        /// </summary>
        public void FetchKeyConfigs()
        {
            FullMenu menu = new FullMenu(this);
            menu.ReloadCode();
            this.Send(WebsocketKeys.SYS_CONFIG + WebsocketKeys.KEY_MERGER + menu.ToMenuString(), PlayerType.Self);
        }
    }
}
