using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Solrofen.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Connections over 127.0.0.1 for the tests: a socket pair whose server side a ClientPoint wraps,
/// and the browser's side of a web socket, writing masked frames and reading the server's.
/// </summary>
static class Loopback
{
    public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "solrofen-tests.log");

    public static void UseTestLog()
    {
        WSServer.Log = new Logger(LogFile);
    }

    public static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// A ClientPoint made from the request head, as WSServer makes it; peer is the browser's side.
    /// </summary>
    public static ClientPoint Point(string head, out TcpClient peer)
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        peer = new TcpClient();
        peer.Connect(IPAddress.Loopback, ((IPEndPoint)l.LocalEndpoint).Port);
        peer.ReceiveTimeout = 5000;
        TcpClient server = l.AcceptTcpClient();
        l.Stop();
        return new ClientPoint(server, head);
    }

    public static string Head(string target, string extra = "")
    {
        return "GET " + target + " HTTP/1.1\r\nHost: 127.0.0.1\r\n" + extra + "\r\n";
    }

    public static string WebSocketHead(string target)
    {
        return Head(target, "Upgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\nSec-WebSocket-Version: 13\r\n");
    }

    /// <summary>
    /// Reads the answer's head, up to the blank line.
    /// </summary>
    public static string ReadHead(Stream s)
    {
        StringBuilder sb = new StringBuilder();
        while (!sb.ToString().EndsWith("\r\n\r\n"))
        {
            int b = s.ReadByte();
            if (b < 0) break;
            sb.Append((char)b);
        }
        return sb.ToString();
    }

    public static void WriteMasked(Stream s, int first, byte[] data)
    {
        byte[] mask = { 0x12, 0x34, 0x56, 0x78 };
        MemoryStream frame = new MemoryStream();
        frame.WriteByte((byte)first);
        frame.WriteByte((byte)(0x80 | data.Length));
        frame.Write(mask, 0, 4);
        for (int i = 0; i < data.Length; i++)
        {
            frame.WriteByte((byte)(data[i] ^ mask[i % 4]));
        }
        s.Write(frame.ToArray(), 0, (int)frame.Length);
    }

    /// <summary>
    /// One frame of the server: its first byte (FIN and opcode) and its payload.
    /// </summary>
    public static byte[] ReadFrame(Stream s, out int first)
    {
        first = s.ReadByte();
        if (first < 0) return new byte[0];
        int length = s.ReadByte();
        if (length == 126)
        {
            length = (s.ReadByte() << 8) | s.ReadByte();
        }
        byte[] data = new byte[length];
        for (int done = 0; done < length;)
        {
            done += s.Read(data, done, length - done);
        }
        return data;
    }

    public static string ReadText(Stream s)
    {
        int first;
        byte[] data = ReadFrame(s, out first);
        Assert.Equal(0x81, first);
        return Encoding.UTF8.GetString(data);
    }

    /// <summary>
    /// An HTTP GET to the server on port; the whole answer, which ends when the server closes.
    /// </summary>
    public static string Get(int port, string target)
    {
        using (TcpClient c = new TcpClient())
        {
            c.Connect(IPAddress.Loopback, port);
            c.ReceiveTimeout = 5000;
            NetworkStream ns = c.GetStream();
            byte[] head = Encoding.ASCII.GetBytes(Head(target));
            ns.Write(head, 0, head.Length);
            return new StreamReader(ns, Encoding.UTF8).ReadToEnd();
        }
    }
}

/// <summary>
/// The browser's side of a web socket session with the server on port.
/// </summary>
class WebSocketPeer : IDisposable
{
    readonly TcpClient _tcp = new TcpClient();
    public readonly string Answer;

    public WebSocketPeer(int port, string target)
    {
        _tcp.Connect(IPAddress.Loopback, port);
        _tcp.ReceiveTimeout = 8000;
        byte[] head = Encoding.ASCII.GetBytes(Loopback.WebSocketHead(target));
        _tcp.GetStream().Write(head, 0, head.Length);
        Answer = Loopback.ReadHead(_tcp.GetStream());
    }

    public void Send(string text)
    {
        Loopback.WriteMasked(_tcp.GetStream(), 0x81, Encoding.UTF8.GetBytes(text));
    }

    /// <summary>
    /// The next text message that starts with the command; others before it are passed over.
    /// </summary>
    public string Receive(string command)
    {
        while (true)
        {
            string text = Loopback.ReadText(_tcp.GetStream());
            if (text.StartsWith(command)) return text;
        }
    }

    /// <summary>
    /// Returns when the server has closed the connection; frames before that are passed over.
    /// </summary>
    public void WaitClosed()
    {
        int first;
        do Loopback.ReadFrame(_tcp.GetStream(), out first); while (first >= 0);
    }

    public void Dispose()
    {
        _tcp.Close();
    }
}
