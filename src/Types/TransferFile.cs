/*
 * Writes a single HTTP response straight onto a TcpClient's stream: a 200, 403 or 500 status line,
 * one header line, a blank line, then the body. Paths are resolved by GetRealPath, which only
 * yields files inside the application's www folder, and each path-based sender returns without
 * writing anything when its source is missing. No Content-Length is sent, so the body ends when
 * the connection closes; the writer and stream are disposed at the end of each sender, and
 * WSServer.Serve closes the client afterwards.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using Solrofen.Utils;
using System.Drawing;
using System.Drawing.Imaging;

namespace Solrofen.Utils.Types
{
    public class TransferFile
    {
        protected void TransferBinary(TcpClient client, string file, string contents)
        {
            // An empty result from GetRealPath fails File.Exists below, so an unknown or outside
            // path gets no response at all.
            string f = GetRealPath(file);

            if (!File.Exists(f))
            {
                return;
            }

            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                // AutoFlush pushes the header lines into the stream as each is written; without it
                // they would wait in the writer's buffer and reach the client after the file bytes
                // that CopyTo writes to the stream directly.
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine(contents);
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    using (FileStream fs = File.Open(f, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // The file is copied byte for byte with no re-encoding, which suits both
                        // text and binary files.
                        fs.CopyTo(ns);
                        ns.Flush();
                    }
                }
            }
        }
        protected void TransferBinary(TcpClient client, string file, Dictionary<string, string> replace, string contents)
        {
            string f = GetRealPath(file);
            string r = "";
            // Reads the whole file as UTF-8 text; an empty path or a read error returns silently.
            if (!SimpleFile.ReadAllText(f, ref r))
            {
                return;
            }

            if (replace != null)
            {
                // Each key is replaced across the whole text in turn, so a value containing a key
                // handled later is replaced again. Example: {"@T@": "Home"} turns
                // "<title>@T@</title>" into "<title>Home</title>".
                foreach (string key in replace.Keys)
                {
                    r = r.Replace(key, replace[key]);
                }
            }
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine(contents);
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    // WriteLine adds a line break after the body; StreamWriter's default encoding
                    // writes UTF-8 without a byte order mark.
                    sw.WriteLine(r);
                    sw.Flush();
                    ns.Flush();
                }
            }

        }
        protected void TransferBinary(TcpClient client, Dictionary<string, string> replace, string data, string contents)
        {
            // Works on text already in memory; a null replace sends it unchanged.
            string r = data;
            if (replace != null)
            {
                foreach (string key in replace.Keys)
                {
                    r = r.Replace(key, replace[key]);
                }
            }
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine(contents);
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    sw.WriteLine(r);
                    sw.Flush();
                    ns.Flush();
                }
            }

        }
        protected void TransferImage(TcpClient client, Bitmap img, string contents = "Content-Type: image/png;")
        {
            if (img == null)
            {
                return;
            }

            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    byte[] ar = ImageToByte(img);
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine(contents);
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    // The PNG bytes go to the stream directly; AutoFlush has already sent the
                    // headers ahead of them.
                    ns.Write(ar, 0, ar.Length);
                    ns.Flush();
                }
            }

        }
        protected void TransferImage(TcpClient client, string file, string contents)
        {
            string f = GetRealPath(file);

            if (!File.Exists(f))
            {
                return;
            }

            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    using (Bitmap bmp = new Bitmap(f))
                    {
                        // The Bitmap above loads any format GDI+ reads, so a JPEG or BMP file is
                        // still sent as PNG bytes.
                        byte[] ar = ImageToByte(bmp);
                        sw.WriteLine("HTTP/1.1 200 OK");
                        sw.WriteLine(contents);
                        //HTTP Response Headerの終わりを示すために空行を送る。
                        sw.WriteLine();
                        ns.Write(ar, 0, ar.Length);
                        ns.Flush();
                    }
                }
            }
        }
        static byte[] ImageToByte(Image iImage)
        {
            MemoryStream ms = new MemoryStream();
            // Always PNG, matching the image/png header line that the ICO and PNG types pass.
            iImage.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }
        public void TransferText(TcpClient client, string text)
        {
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine("Content-Type: text/plain; charset=UTF-8;");
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    sw.WriteLine(text);
                    sw.Flush();
                }
            }

        }
        public void TransferHTML(TcpClient client, string text)
        {
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 200 OK");
                    sw.WriteLine("Content-Type: text/html; charset=UTF-8;");
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    sw.WriteLine(text);
                    sw.Flush();

                }
            }

        }
        public void Error403(TcpClient client, string text)
        {
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 403 Forbidden");
                    // The 403 page is still sent as an HTML body under the error status.
                    sw.WriteLine("Content-Type: text/html; charset=UTF-8;");
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    sw.WriteLine(text);
                    sw.Flush();

                }
            }

        }
        public void Error500(TcpClient client, string text)
        {
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader sr = new StreamReader(ns);
                StreamWriter sw = new StreamWriter(ns);
                sw.AutoFlush = true;
                using (sw)
                {
                    //HTTP Response Headerを送る
                    sw.WriteLine("HTTP/1.1 500 Internal Server Error");
                    sw.WriteLine("Content-Type: text/html; charset=UTF-8;");
                    //HTTP Response Headerの終わりを示すために空行を送る。
                    sw.WriteLine();
                    sw.WriteLine(text);
                    sw.Flush();

                }
            }
        }
        internal static string GetRealPath(string file)
        {
            // The root is made absolute and ends in a backslash, the form IsInsideFolder compares
            // against.
            string root = Path.GetFullPath(Host.APPFOLDER + @"\www\");
            // A path that already exists and lies under the root is returned as given, without
            // being made absolute.
            if (File.Exists(file) && IsInsideFolder(root, file))
            {
                return file;
            }
            string ret = Host.APPFOLDER + @"\www\" + file;
            // Example: "/img/a.png" becomes APPFOLDER\www\/img/a.png, then
            // APPFOLDER\www\\img\a.png, then APPFOLDER\www\img\a.png.
            ret = ret.Replace("/", @"\").Replace(@"\\", @"\");
            // A path such as "../x.txt" may exist but resolves outside the root, so it falls
            // through to the empty result.
            if (File.Exists(ret) && IsInsideFolder(root, ret))
            {
                // The full form, so that Bitmap opens it where backslashes are not separators.
                return Path.GetFullPath(ret);
            }
            // Empty means not found or not allowed; callers test for string.Empty or let
            // File.Exists fail on it.
            return string.Empty;
        }
        private static bool IsInsideFolder(string root, string path)
        {
            // The trailing separator stops a sibling such as www2 from passing as inside www: root
            // C:\app\www\ is not a prefix of C:\app\www2\x.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            // Case is ignored, matching how Windows compares paths.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
