/*
 * Serves web resources by file extension. HttpList maps an extension to a handler type, and each
 * transfer method picks the first type whose static IsGoodType accepts the path, then calls that
 * type's static transfer method through reflection. Every listed type must therefore expose
 * IsGoodType, Transfer, TransferWithReplace, TransferWithReplace2 and TransferObject with matching
 * parameters. If no type accepts a path, nothing is sent.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System;
using System.IO;

namespace Solrofen.Utils
{
    public class HttpResource
    {
        /// <summary>
        /// Query and header names; cpk, sid and clr are the parameters that
        /// Handler.IsGoodClipboardLoad reads.
        /// </summary>
        public const string HTTP_URL_SECURITYUP = "su";
        public const string HTTP_URL_CLIPBOARDKEY = "cpk";
        public const string HTTP_URL_CLIENTKEY = "sid";
        public const string HTTP_URL_FILEPATH = "pth";
        public const string HTTP_URL_CLEAR = "clr";
        public const string HTTPHEADER_ACCESS_URL = "AccessURL";
        public const string HTTPHEADER_USER_AGENT = "User-Agent";
        public const string HTTPHEADER_UPGRADE = "Upgrade";
        public const string HTTPHEADER_WEBSOCKET_KEY = "Sec-WebSocket-Key";

        public static Dictionary<string, Type> HttpList = new Dictionary<string, Type>()
        {
            { ".html", typeof(Types.HTML) },
            { ".js"  , typeof(Types.JAVASCRIPT) },
            { ".png" , typeof(Types.PNG) },
            { ".ico" , typeof(Types.ICO) }
        };

        public static void TransferFile(TcpClient client, string path)
        {
            foreach (string key in HttpList.Keys)
            {
                Type type = HttpList[key];
                // The reflected result is turned into text and parsed back, so IsGoodType must
                // return a bool.
                if(bool.Parse(type.GetMethod("IsGoodType").Invoke(null, new object[] { path }).ToString()))
                {
                    type.GetMethod("Transfer").Invoke(null, new object[] { client, path });
                    break;
                }
            }
        }

        public static void TransferWithReplace(TcpClient client, string path, Dictionary<string, string> replace)
        {
            foreach (string key in HttpList.Keys)
            {
                Type type = HttpList[key];
                if (bool.Parse(type.GetMethod("IsGoodType").Invoke(null, new object[] { path }).ToString()))
                {
                    type.GetMethod("TransferWithReplace").Invoke(null, new object[] { client, path, replace });
                    break;
                }
            }
        }

        /// <summary>
        /// Here path only picks the handler; the body comes from data, which is passed to
        /// TransferWithReplace2 together with the replacements.
        /// </summary>
        public static void TransferWithReplace(TcpClient client, string path, Dictionary<string, string> replace, string data)
        {
            foreach (string key in HttpList.Keys)
            {
                Type type = HttpList[key];
                if (bool.Parse(type.GetMethod("IsGoodType").Invoke(null, new object[] { path }).ToString()))
                {
                    type.GetMethod("TransferWithReplace2").Invoke(null, new object[] { client, replace, data });
                    break;
                }
            }
        }

        /// <summary>
        /// Sends an in-memory object through the given type's TransferObject; a null data or type
        /// sends nothing.
        /// </summary>
        public static void TransferFile(TcpClient client, object data, Type type)
        {
            if (data == null) return;
            if (data != null && type != null)
            {
                type.GetMethod("TransferObject").Invoke(null, new object[] {client, data });
            }
        }

        /// <summary>
        /// A suffix test that ignores case after trimming: "Index.HTML " matches ".html", but
        /// "a.html?x=1" does not.
        /// </summary>
        public static bool InHttpList(string path)
        {
            string lowerPath = path.ToLower().Trim();
            foreach (string key in HttpResource.HttpList.Keys)
            {
                if (lowerPath.EndsWith(key))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsApplicationIcon(string path)
        {
            return false;
        }

        public static bool IsClipboardLoad(string path)
        {
            return false;
        }

        /// <summary>
        /// Uses Path.GetExtension, so only the last extension counts: "lib.min.JS" gives ".js" and
        /// the JAVASCRIPT type. Unknown extensions return null.
        /// </summary>
        public static Type GetObjectType(string fname)
        {
            string ext = Path.GetExtension(fname.ToLower().Trim());
            foreach (string key in HttpList.Keys)
            {
                if (ext == key)
                {
                    return HttpList[key];
                }
            }
            return null;
        }
    }
}
