/*
 * Serves icons under an image/png header line: Transfer copies an icon file's bytes from under the
 * web folder as they are, and TransferObject draws an in-memory Icon into a Bitmap and sends it
 * encoded as PNG.
 */
using System;
using System.Net.Sockets;
using System.Drawing;



namespace Solrofen.Utils.Types
{
    public class ICO : TransferFile
    {
        public const string EXTENSION = ".ico";
        const string CONTENT_TYPE = "Content-Type: image/png;";
        /// <summary>
        /// return true is good type.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsGoodType(string path)
        {
            if (path.ToLower().EndsWith(ICO.EXTENSION))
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
            ICO ico = new ICO();
            ico.TransferBinary(client, path, ICO.CONTENT_TYPE);
        }
        public static void TransferObject(TcpClient client, object data)
        {
            ICO ico = new ICO();
            // data must be an Icon; anything else throws InvalidCastException before the client
            // gets a byte.
            Icon icon = (Icon)data;
            using (Bitmap bmp = icon.ToBitmap())
            {
                ico.TransferImage(client, bmp, ICO.CONTENT_TYPE);
            }
        }
    }
}
