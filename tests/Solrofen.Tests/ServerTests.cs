/*
 * Runs the real WSServer with a MainHandler on a free loopback port and checks its HTTP and
 * WebSocket answers. xUnit makes a new instance for each test, so the constructor starts a server
 * and Dispose stops it, unless the WebSocket test has already stopped it. The security key is made
 * before Start because the home URLs and the WebSocket queries carry it.
 */
using System;
using System.IO;
using System.Threading;
using Solrofen.Utils;
using Solrofen.WebServer;
using Xunit;

/// <summary>
/// WSServer with the program's handler on a loopback port, as the start joins them.
/// </summary>
public class ServerTests : IDisposable
{
    readonly MainHandler _handler = new MainHandler();
    readonly int _port = Loopback.FreePort();
    bool _stopped = false;

    public ServerTests()
    {
        Loopback.UseTestLog();
        // Loopback connects on _port, so the server is told to listen there before Start.
        Config.Port = _port;
        Online.GetPlusInfo();
        _handler.MakeSecurity8();
        WSServer.Start(_handler);
    }

    public void Dispose()
    {
        if (!_stopped) WSServer.Stop();
    }

    [Fact]
    public void UnknownAddressesAnswer403()
    {
        Assert.StartsWith("HTTP/1.1 403 Forbidden", Loopback.Get(_port, "/nowhere"));
        Assert.StartsWith("HTTP/1.1 403 Forbidden", Loopback.Get(_port, "/www/none.png"));
        // In Defines' table, but the program holds no such script.
        Assert.StartsWith("HTTP/1.1 403 Forbidden", Loopback.Get(_port, "/js/konva.min.js"));
    }

    [Fact]
    public void FilesUnderWwwAreServedByExtensionAndOnlyThere()
    {
        string www = Path.Combine(Host.APPFOLDER, "www");
        // This sets up a page in a subfolder, a file whose extension is not served, and a page
        // that sits beside the www folder rather than in it.
        Directory.CreateDirectory(Path.Combine(www, "sub"));
        File.WriteAllText(Path.Combine(www, "sub", "page.html"), "<p>from www</p>");
        File.WriteAllText(Path.Combine(www, "notes.txt"), "not listed");
        File.WriteAllText(Path.Combine(Host.APPFOLDER, "outside.html"), "<p>outside</p>");
        try
        {
            string answer = Loopback.Get(_port, "/sub/page.html");
            Assert.StartsWith("HTTP/1.1 200 OK", answer);
            Assert.Contains("Content-Type: text/html;", answer);
            Assert.Contains("<p>from www</p>", answer);
            Assert.StartsWith("HTTP/1.1 403 Forbidden", Loopback.Get(_port, "/notes.txt"));
            // A .. step out of www is refused, even though the file exists.
            Assert.StartsWith("HTTP/1.1 403 Forbidden", Loopback.Get(_port, "/../outside.html"));
        }
        finally
        {
            Directory.Delete(www, true);
            File.Delete(Path.Combine(Host.APPFOLDER, "outside.html"));
        }
    }

    [Theory]
    [InlineData("/home", "new QRCode")]
    [InlineData("/client", "#SCF#")]
    [InlineData("/welcome", "<h1>Welcome")]
    [InlineData("/free", "<h1>Free")]
    [InlineData("/help", "<h1>Help")]
    [InlineData("/js/com.ws.js", "function openSocket")]
    [InlineData("/js/msg.box.js", "function showMessage")]
    [InlineData("/js/qrcode.min.js", "var QRCode")]
    public void EveryPageThatTheProgramHoldsIsServed(string url, string body)
    {
        string answer = Loopback.Get(_port, url);
        Assert.StartsWith("HTTP/1.1 200 OK", answer);
        Assert.Contains(body, answer);
    }

    [Fact]
    public void IconsComeFromTheResources()
    {
        Assert.Contains("Content-Type: image/png;", Loopback.Get(_port, "/img/info.png"));
        Assert.Contains("PNG", Loopback.Get(_port, "/img/error.png"));
        Assert.Contains("Content-Type: image/png;", Loopback.Get(_port, "/favicon.ico"));
    }

    [Fact]
    public void WebSocketSessionsFromGreetingToShutdown()
    {
        // The key travels in the su query field; with a wrong key the server gives no handshake at
        // all, as the wrong peer shows.
        string key = "su=" + _handler.SecurityKey;
        using (WebSocketPeer home = new WebSocketPeer(_port, "/home?" + key))
        {
            Assert.StartsWith("HTTP/1.1 101 ", home.Answer);
            // Each new session is greeted with an empty #SCH# message.
            Assert.Equal("#SCH#:::", home.Receive("#SCH#"));
            home.Send("#SQR#");
            Assert.Equal("#SQR#:::" + _handler.GetMobileHomeURL(), home.Receive("#SQR#"));
            Assert.Contains("/client?" + key, _handler.GetMobileHomeURL());

            using (WebSocketPeer wrong = new WebSocketPeer(_port, "/client?su=wrong"))
            {
                Assert.Equal("", wrong.Answer);
            }

            // This peer is kept out of a using block so it can be closed midway and the monitor
            // told of it.
            WebSocketPeer phone = new WebSocketPeer(_port, "/client?" + key + "&sid=phone1");
            phone.Receive("#SCH#");
            phone.Send("#SCF#");
            string menu = phone.Receive("#SCF#");
            Assert.StartsWith("#SCF#:::{nam#:##,#dnm#:#Help#,#enb#:#true#,#cmd#:#pchelp#,", menu);
            Assert.Contains("#,#cmd#:#pcconnections#,", menu);
            // An unknown command and the help command leave the session open, and the connections
            // page still lists the player afterwards.
            phone.Send("nothing");
            phone.Send("pchelp");

            string connections = Loopback.Get(_port, "/connections");
            Assert.Contains("Monitor0:127.0.0.1<BR>", connections);
            Assert.Contains("Player0:127.0.0.1<BR>", connections);
            Assert.Contains("<a href=\"" + _handler.GetPCHomeURL() + "\">", Loopback.Get(_port, "/panel"));

            // A second player while phone1 is connected gets no handshake, and the monitor is sent
            // an #SMG# message with the reason.
            using (WebSocketPeer second = new WebSocketPeer(_port, "/client?" + key))
            {
                Assert.Equal("", second.Answer);
            }
            Assert.Contains("#;#mgt#:#Over Max Connections(P)#;#", home.Receive("#SMG#"));

            phone.Dispose();
            // Closing the player sends the monitor #SCD# with its address and sid.
            Assert.Equal("#SCD#:::127.0.0.1:::phone1", home.Receive("#SCD#"));
            // The count goes down just after the others are told.
            for (int i = 0; i < 100 && WSServer.PCount != 0; i++) Thread.Sleep(20);
            Assert.Equal(0, WSServer.PCount);
            Assert.Equal(1, WSServer.MCount);

            // With the player slot free again, a new player is let in.
            using (WebSocketPeer again = new WebSocketPeer(_port, "/client?" + key))
            {
                again.Receive("#SCH#");
                // This takes the log as it stands before Stop, so only what Stop adds is checked.
                string logged = File.ReadAllText(Loopback.LogFile);
                _stopped = true;
                WSServer.Stop();
                foreach (WebSocketPeer peer in new[] { home, again })
                {
                    // Each open peer is sent a goodbye #SMG#, then #SSD#, and its socket then
                    // closes.
                    Assert.Contains("#;#ttt#:#Good Bye#;#mgt#:#Service Is Down#;#", peer.Receive("#SMG#"));
                    Assert.Equal("#SSD#:::", peer.Receive("#SSD#"));
                    peer.WaitClosed();
                }
                Assert.DoesNotContain("server stop:", File.ReadAllText(Loopback.LogFile).Substring(logged.Length));
            }
        }
    }
}
