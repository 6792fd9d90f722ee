/*
 * Sends images as PNG: Transfer loads a file found under the web folder into a Bitmap and
 * re-encodes it, and TransferObject encodes a Bitmap the caller already holds.
 */
using System;
using System.Net.Sockets;
using System.Drawing;



namespace Solrofen.Utils.Types
{
    public class PNG : TransferFile
    {
        public const string EXTENSION = ".png";
        const string CONTENT_TYPE = "Content-Type: image/png;";
        /// <summary>
        /// return true is good type.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsGoodType(string path)
        {
            // Only the extension is checked, not the file content.
            if (path.ToLower().EndsWith(PNG.EXTENSION))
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
            PNG png = new PNG();
            png.TransferImage(client, path, PNG.CONTENT_TYPE);
        }
        public static void TransferObject(TcpClient client, object data)
        {
            PNG png = new PNG();
            // data must be a Bitmap; it is not disposed here, so the caller keeps owning it.
            Bitmap bmp = (Bitmap)data;
            png.TransferImage(client, bmp, PNG.CONTENT_TYPE);
        }
    }
}
