/*
 * Holds single-character and tag string constants, and builds random strings for keys.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Solrofen.Utils
{
    public class Letter
    {
        public const string EQUAL = "=";
        public const string SHARP = "#";
        public const string SLASH = "/";
        public const string AND = "&";
        public const string COMMA = ",";
        public const string SEMICOLON = ";";
        public const string COLON = ":";
        public const string DOT = ".";
        public const string NEWLINE_CR = "\r";
        public const string NEWLINE_LF = "\n";
        public const string NEWLINE_CRLF = "\r\n";
        public const string BACKSLASH = "\\";
        public const string AT = "@";
        public const string DOLAR = "$";
        public const string LEFT = "<";
        public const string RIGHT = ">";
        public const string SPACE = " ";
        public const string QUEST = "?";
        public const string HTMLTAG_BR = "<BR>";

        /// <summary>
        /// Draws each character from a cryptographic generator. Bytes of 252 and above are drawn
        /// again because 252 is 7 × 36, so the remaining values 0–251 map evenly onto the 36
        /// characters; for example, byte 40 gives 40 % 36 = 4, which is 'e'. A length of zero
        /// returns "".
        /// </summary>
        public static string RandomString(int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder rs = new StringBuilder();
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < length; i++)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    } while (buffer[0] >= 252);
                    rs.Append(chars[buffer[0] % chars.Length]);
                }
            }
            return rs.ToString();
        }
    }
}
