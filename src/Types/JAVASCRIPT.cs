/*
 * Serves script files the same way the HTML type serves pages, but with a UTF-8 text/javascript
 * header line: unchanged file bytes, file text with placeholder keys replaced, or in-memory text
 * with keys replaced, each through a fresh instance calling the protected TransferFile senders.
 */
using System;
using System.Net.Sockets;


using System.Collections.Generic;

namespace Solrofen.Utils.Types
{
    public class JAVASCRIPT : TransferFile
    {
        public const string EXTENSION = ".js";
        const string CONTENT_TYPE = "Content-Type: text/javascript; charset=UTF-8;";
        /// <summary>
        /// return true is good type.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsGoodType(string path)
        {

            // The path is lowercased first, so "APP.JS" matches while "app.json" does not.
            if (path.ToLower().EndsWith(JAVASCRIPT.EXTENSION))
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
            JAVASCRIPT j = new JAVASCRIPT();
            j.TransferBinary(client, path, JAVASCRIPT.CONTENT_TYPE);
        }
        public static void TransferWithReplace(TcpClient client, string path, Dictionary<string, string> replace)
        {
            JAVASCRIPT j = new JAVASCRIPT();
            j.TransferBinary(client, path, replace, JAVASCRIPT.CONTENT_TYPE);
        }
        public static void TransferWithReplace2(TcpClient client, Dictionary<string, string> replace, string data)
        {
            // data is not read from disk, so no GetRealPath lookup takes place.
            JAVASCRIPT j = new JAVASCRIPT();
            j.TransferBinary(client, replace, data, JAVASCRIPT.CONTENT_TYPE);
        }
    }
}
