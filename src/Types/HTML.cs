/*
 * Serves HTML to a raw TcpClient by creating an HTML instance and calling the protected
 * TransferFile senders with a UTF-8 text/html header line. Transfer sends the file's bytes
 * unchanged, while the two replace variants substitute placeholder keys, either in a file found
 * through GetRealPath or in text already in memory.
 */
using System;
using System.Net.Sockets;


using System.Collections.Generic;

namespace Solrofen.Utils.Types
{
    public class HTML : TransferFile
    {
        public const string EXTENSION = ".html";
        const string CONTENT_TYPE = "Content-Type: text/html; charset=UTF-8;";
        /// <summary>
        /// return true is good type.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsGoodType(string path)
        {
            // Case-insensitive: "INDEX.HTML" matches, "a.html.bak" does not.
            if (path.ToLower().EndsWith(HTML.EXTENSION))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Transfer
        /// </summary>
        /// <param name="client"></param>
        /// <param name="path"></param>
        public static void Transfer(TcpClient client, string path)
        {
            HTML h = new HTML();
            h.TransferBinary(client, path, HTML.CONTENT_TYPE);
        }
        public static void TransferWithReplace(TcpClient client, string path, Dictionary<string, string> replace)
        {
            HTML h = new HTML();
            h.TransferBinary(client, path, replace, HTML.CONTENT_TYPE);
        }
        public static void TransferWithReplace2(TcpClient client, Dictionary<string, string> replace, string data)
        {
            HTML h = new HTML();
            h.TransferBinary(client, replace, data, HTML.CONTENT_TYPE);
        }
    }
}
