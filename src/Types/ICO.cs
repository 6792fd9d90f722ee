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
            ICO png = new ICO();
            png.TransferBinary(client, path, ICO.CONTENT_TYPE);
        }
        public static void TransferObject(TcpClient client, object data)
        {
            ICO png = new ICO();
            Icon inc = (Icon)data;
            using (Bitmap bmp = inc.ToBitmap())
            {
                png.TransferImage(client, bmp, ICO.CONTENT_TYPE);
            }
        }
    }
}
