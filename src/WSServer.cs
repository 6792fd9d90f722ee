/*
 * The server: it keeps the main handler and the player and monitor counts, listens on
 * Config.Port, and serves each connection on its own thread. A web socket request for the
 * handler's web socket addresses goes to Handler.Add; other requests are answered with the
 * handler's pages, the icons from Properties.Resources, files under www/, or 403.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using Solrofen.Properties;

namespace Solrofen.Utils
{
    public class WSServer
    {
        /// <summary>
        /// The player count and its lock; PCount reads the count without taking the lock.
        /// </summary>
        static object _plock = new object();
        static int _pcnt = 0;
        static public int PCount
        {
            get
            {
                return _pcnt;
            }
        }
        /// <summary>
        /// The monitor count, kept the same way under its own lock.
        /// </summary>
        static object _mlock = new object();
        static int _mcnt = 0;
        static public int MCount
        {
            get
            {
                return _mcnt;
            }
        }
        public static Logger Log = null;

        protected static Handler _mouse = null;
        protected static Handler _gamepad = null;
        protected static Handler _keyboard = null;
        protected static Handler _screen = null;
        protected static Handler _main = null;
        static TcpListener _listener = null;
        /// <summary>
        /// Served from Properties.Resources under their file names.
        /// </summary>
        static readonly string[] RESOURCE_FILES = { "/img/info.png", "/img/warn.png", "/img/error.png", "/favicon.ico" };

        static public Handler GetMouse()
        {
            return _mouse;
        }
        static public Handler GetGamepad()
        {
            return _gamepad;
        }
        static public Handler GetKeyboard()
        {
            return _keyboard;
        }
        static public Handler GetScreen()
        {
            return _screen;
        }

        static public Handler GetMainHandler()
        {
            return _main;
        }

        static public void AddPlayer()
        {
            lock (_plock)
            {
                // At most one player at a time: a second AddPlayer throws and leaves the count
                // unchanged. The exception names _main, so its SendMessage broadcasts the refusal
                // through the main handler.
                if (_pcnt >= 1)
                {
                    throw new SolrofenException("Over Max Connections(P)", _main);
                }
                _pcnt++;
            }
        }
        static public void AddMoniter()
        {
            lock (_mlock)
            {
                // The same one-at-a-time limit for monitors.
                if (_mcnt >= 1)
                {
                    throw new SolrofenException("Over Max Connections(M)", _main);
                }
                _mcnt++;
            }
        }
        static public void MinusPlayer()
        {
            lock (_plock)
            {
                _pcnt--;
            }
        }
        static public void MinusMoniter()
        {
            lock (_mlock)
            {
                _mcnt--;
            }
        }
        static public void ResetCount()
        {
            // Each counter is reset under its own lock, one after the other, not as a single step.
            lock (_plock)
            {
                _pcnt = 0;
            }
            lock (_mlock)
            {
                _mcnt = 0;
            }
        }

        static public void Start(Handler handler)
        {
            _main = handler;
            ResetCount();
            // Listens on every local address; a port already in use makes Start throw here, before
            // any thread starts.
            TcpListener listener = new TcpListener(IPAddress.Any, Config.Port);
            listener.Start();
            _listener = listener;
            new Thread(() =>
            {
                // The accept loop runs on a background thread, so it does not keep the process
                // alive.
                while (true)
                {
                    // client is declared inside the loop, so each serving thread captures its own
                    // connection rather than a shared variable.
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch
                    {
                        // Any accept failure ends the loop, including the one raised after Stop
                        // calls _listener.Stop.
                        return;
                    }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Says good bye to the handler's clients and drops them, then stops listening.
        /// </summary>
        static public void Stop()
        {
            // Call only after Start, since _listener is set there; a failure in the handler is
            // logged and the listener still stops.
            try
            {
                _main.OnServerClosed();
                _main.Dispose();
            }
            catch (Exception ex)
            {
                Log.Warn("server stop: " + ex.Message);
            }
            _listener.Stop();
        }

        static void Serve(TcpClient client)
        {
            try
            {
                StateObject state = new StateObject();
                state.workSocket = client.Client;
                // Reads until the blank line that ends the request headers, built from
                // Letter.NEWLINE_CRLF twice; a zero-byte Receive means the peer closed first.
                while (!state.sb.ToString().Contains(Letter.NEWLINE_CRLF + Letter.NEWLINE_CRLF))
                {
                    int n = state.workSocket.Receive(state.buffer);
                    if (n <= 0)
                    {
                        client.Close();
                        return;
                    }
                    state.sb.Append(Encoding.UTF8.GetString(state.buffer, 0, n));
                }
                // ClientPoint takes the full header text and supplies the URL, IP, parameters and
                // web socket flag used below.
                ClientPoint cp = new ClientPoint(client, state.sb.ToString());
                string url = cp.URL;
                Log.Debug("request " + url + " (" + cp.IP + ")");
                if (cp.IsWebSocket && _main.IsWebSocketURL(url, cp.Paramter))
                {
                    try
                    {
                        // When Add returns normally, the return below skips the final
                        // client.Close, so the connection stays open.
                        _main.Add(cp);
                    }
                    catch (SolrofenException ex)
                    {
                        Log.Warn("web socket refused (" + cp.IP + "): " + ex.Message);
                        // The exception's own handler or client decides who sees the refusal, and
                        // then this connection is closed.
                        ex.SendMessage();
                        client.Close();
                    }
                    return;
                }
                string name = _main.GetHTMLByURL(url);
                // page stays null when IsGoodURL rejects the URL or no string resource has that
                // name, and the checks below run instead.
                string page = _main.IsGoodURL(url, cp.Paramter) ? Resources.ResourceManager.GetString(name) : null;
                if (page != null)
                {
                    Dictionary<string, string> replace = new Dictionary<string, string>();
                    _main.AddReplacesEx(replace, url);
                    HttpResource.TransferWithReplace(client, name, replace, page);
                }
                else if (Array.IndexOf(RESOURCE_FILES, url.ToLower()) >= 0)
                {
                    HttpResource.TransferFile(client, Resources.ResourceManager.GetObject(Path.GetFileName(url)), HttpResource.GetObjectType(url));
                }
                else if (HttpResource.InHttpList(url) && Types.TransferFile.GetRealPath(url) != string.Empty)
                {
                    HttpResource.TransferFile(client, url);
                }
                else
                {
                    new Types.TransferFile().Error403(client, Resources.s_403_html);
                }
            }
            catch (Exception ex)
            {
                // ThreadState is a flag set; the failure is logged only when this thread is not
                // being aborted.
                if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
                    Log.Error("request failed: " + ex.Message);
            }
            // Every non-websocket path ends here, including after an error, so each HTTP response
            // is followed by closing the connection.
            client.Close();
        }
    }
}
