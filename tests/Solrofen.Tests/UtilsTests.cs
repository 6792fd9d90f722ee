/*
 * Checks helpers from Solrofen.Utils: the Logger and its file switch, captions by language,
 * security keys, the WSServer limit of one player and one monitor, Host commands, SimpleFile, and
 * a handler's lookups of clients and clipboard keys. Config.FullLogs, Config.SecurityKey and the
 * static WSServer counts are set back after a test changes them, so other tests see them as
 * before.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Solrofen.Utils;
using Solrofen.Utils.languages;
using Xunit;

public class UtilsTests
{
    [Fact]
    public void LoggerStampsLinesAndWritesDebugOnlyWithFullLogs()
    {
        string path = Path.Combine(Path.GetTempPath(), "solrofen-" + Guid.NewGuid().ToString("N") + ".log");
        // Debug lines are kept only while Config.FullLogs is true, so three of the four calls
        // reach the file.
        Logger log = new Logger(path);
        log.Info("first");
        log.Debug("hidden");
        Config.FullLogs = true;
        log.Debug("shown");
        Config.FullLogs = false;
        log.Error(typeof(Handler).GetMethod("Clear"), "failed");
        string[] lines = File.ReadAllLines(path);
        Assert.Equal(3, lines.Length);
        // The first line may begin with a byte order mark; each line is a timestamp, a level
        // letter in brackets and the text.
        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \[I\] first$", lines[0].TrimStart('\uFEFF'));
        Assert.EndsWith(" [D] shown", lines[1]);
        Assert.EndsWith(" [E] Solrofen.Utils.Handler.Clear() >> failed", lines[2]);

        // The old file moves to a name that adds a dotted suffix to the path, and logging goes on
        // in a fresh file.
        log.Switch2NewFile();
        log.Warn("next");
        Assert.Single(File.ReadAllLines(path));
        string[] moved = Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(path) + ".*").Where(f => f != path).ToArray();
        Assert.Single(moved);
        Assert.Equal(3, File.ReadAllLines(moved[0]).Length);
        File.Delete(path);
        File.Delete(moved[0]);
    }

    [Fact]
    public void CaptionsByKeyAndLanguage()
    {
        Assert.Equal("接続情報", MutipleLanguage.GetString(MNU_PC_CONNECTIONS.KEY, MultiLang.JPN));
        Assert.Equal("本地主页", MutipleLanguage.GetString(MNU_PC_HOMEPAGE.KEY, (int)MultiLang.CHN));
        // Language 7 gives an empty string, and so does TIT_LANGUAGE in English.
        Assert.Equal("", MutipleLanguage.GetString(MNU_PC_HOMEPAGE.KEY, 7));
        Assert.Equal("", MutipleLanguage.GetString(TIT_LANGUAGE.KEY, MultiLang.ENG));
        Assert.Equal(0, MutipleLanguage.Support()["ENGLISH (EN)"]);
    }

    [Fact]
    public void SecurityKeysAreRandomUnlessConfigured()
    {
        Assert.Matches("^[a-z0-9]{40}$", Letter.RandomString(40));
        Assert.Equal("", Letter.RandomString(0));

        Handler handler = new Handler();
        // A new Handler has an empty key until MakeSecurity8, and each call draws a new
        // 8-character one.
        Assert.Equal("", handler.SecurityKey);
        handler.MakeSecurity8();
        string first = handler.SecurityKey;
        handler.MakeSecurity8();
        Assert.Matches("^[a-z0-9]{8}$", first);
        Assert.NotEqual(first, handler.SecurityKey);

        // A configured key is taken as it is; it is cleared afterwards so later handlers draw
        // random keys again.
        Config.SecurityKey = "fixedkey";
        handler.MakeSecurity8();
        Config.SecurityKey = "";
        Assert.Equal("fixedkey", handler.SecurityKey);
    }

    [Fact]
    public void OnePlayerAndOneMonitorAtATime()
    {
        // The counts are static, so they are reset before and after use.
        WSServer.ResetCount();
        WSServer.AddPlayer();
        WSServer.AddMoniter();
        Assert.Equal("Over Max Connections(P)", Assert.ThrowsAny<Exception>(() => WSServer.AddPlayer()).Message);
        Assert.Equal("Over Max Connections(M)", Assert.ThrowsAny<Exception>(() => WSServer.AddMoniter()).Message);
        Assert.Equal(1, WSServer.PCount);
        WSServer.MinusPlayer();
        WSServer.AddPlayer();
        WSServer.ResetCount();
        Assert.Equal(0, WSServer.MCount);
    }

    [Fact]
    public void RunCmdGivesTheExitCodeAndTheRightOutput()
    {
        string message = "";
        int rcode = 0;
        Host.RunCMD("/bin/sh", "-c \"echo out; exit 0\"", true, true, ref message, ref rcode);
        Assert.Equal(0, rcode);
        Assert.Equal("out\n", message);
        Host.RunCMD("/bin/sh", "-c \"echo out; echo err >&2; exit 3\"", true, true, ref message, ref rcode);
        Assert.Equal(3, rcode);
        // With exit code 3 the message holds standard error, not the standard output.
        Assert.Equal("err\n", message);
        // More output than a pipe holds, waited for and not.
        Thread run = new Thread(() => Host.RunCMD("/bin/sh", "-c \"head -c 200000 /dev/zero\"", true, true, ref message, ref rcode));
        run.Start();
        Assert.True(run.Join(20000));
        Assert.Equal(200000, message.Length);
        string done = Path.Combine(Path.GetTempPath(), "solrofen-" + Guid.NewGuid().ToString("N"));
        // When it is not waited for, the command still runs to its end, which the file it touches
        // shows; the loop waits up to 10 seconds.
        Host.RunCMD("/bin/sh", "-c \"head -c 200000 /dev/zero; touch " + done + "\"", false, true, ref message, ref rcode);
        for (int i = 0; i < 100 && !File.Exists(done); i++) Thread.Sleep(100);
        Assert.True(File.Exists(done));
        File.Delete(done);
        Host.RunCMD("/no/such/program", "", true, true, ref message, ref rcode);
        Assert.Equal(-1, rcode);
        Assert.False(Host.ProcessStart("/no/such/program"));
    }

    [Fact]
    public void SimpleFileMakesTheFolderItWritesIn()
    {
        string dir = Path.Combine(Path.GetTempPath(), "solrofen-" + Guid.NewGuid().ToString("N"));
        string path = Path.Combine(dir, "sub", "a.txt");
        // Write makes the missing dir and sub folders.
        Assert.True(SimpleFile.Write(path, "one\n"));
        Assert.True(SimpleFile.Append(path, "two\n"));
        string[] lines = null;
        Assert.True(SimpleFile.ReadAllLines(path, ref lines));
        Assert.Equal(new[] { "one", "two" }, lines);
        string text = "";
        Assert.False(SimpleFile.ReadAllText(Path.Combine(dir, "none.txt"), ref text));
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// A handler whose clients are put in directly, as Add leaves them after the handshake.
    /// </summary>
    class ListHandler : Handler
    {
        public void Put(ClientPoint cp)
        {
            this.Clients.Add(cp.Sid, cp);
        }
    }

    [Fact]
    public void ClientLookupsByTypeSidAndClipboardKey()
    {
        ListHandler handler = new ListHandler();
        TcpClient peer;
        // A ClientPoint left as made counts as Player0.
        ClientPoint phone = Loopback.Point(Loopback.Head("/client?sid=p1"), out peer);
        ClientPoint monitor = Loopback.Point(Loopback.Head("/home?sid=m1"), out peer);
        monitor.Player = ClientPoint.PlayerType.Monitor0;
        handler.Put(phone);
        handler.Put(monitor);

        // GetPlayer skips the client whose sid is given: other finds phone, p1 leaves nothing, and
        // an empty sid finds the monitor.
        Assert.Same(phone, handler.GetPlayer(ClientPoint.PlayerType.Player0, "other"));
        Assert.Null(handler.GetPlayer(ClientPoint.PlayerType.Player0, "p1"));
        Assert.Same(monitor, handler.GetPlayer(ClientPoint.PlayerType.Monitor0, ""));

        string cpk = phone.ClipboardGUID;
        // A load is good when cpk equals the ClipboardGUID of the client named by sid; the
        // monitor's sid with the phone's key fails, and so does a request with no cpk.
        Assert.True(handler.IsGoodClipboardLoad("", Loopback.Point(Loopback.Head("/c?sid=p1&cpk=" + cpk), out peer)));
        Assert.False(handler.IsGoodClipboardLoad("", Loopback.Point(Loopback.Head("/c?sid=m1&cpk=" + cpk), out peer)));
        Assert.False(handler.IsGoodClipboardLoad("", Loopback.Point(Loopback.Head("/c?sid=p1"), out peer)));
        // The clr flag still passes and gives the phone a new ClipboardGUID, so the old key no
        // longer works.
        Assert.True(handler.IsGoodClipboardLoad("", Loopback.Point(Loopback.Head("/c?sid=p1&clr&cpk=" + cpk), out peer)));
        Assert.NotEqual(cpk, phone.ClipboardGUID);
        Assert.False(handler.IsGoodClipboardLoad("", Loopback.Point(Loopback.Head("/c?sid=p1&cpk=" + Guid.Empty), out peer)));

        string list = handler.ClientsToString();
        // There is one entry per client, two here, each with its type, address and start time.
        Assert.Matches(@"^( ・(Player0|Monitor0):127\.0\.0\.1<BR>   - start at \d\d:\d\d:\d\d on PC\|Unknow by Unknow<BR><BR>){2}$", list);
        Assert.Contains(" ・Player0:", list);
    }
}
