/*
 * Provides one-element separator arrays for the String.Split overload that takes a string[],
 * mirroring the separators in Letter.
 */
namespace Solrofen.Utils
{
    public class SplitLetter
    {
        public static readonly string[] COMMA = { "," };
        public static readonly string[] SEMICOLON = { ";" };
        public static readonly string[] AND = { "&" };
        /// <summary>
        /// Split treats the two-character separator "&amp;&amp;" as one unit, so "a&amp;&amp;b"
        /// gives "a" and "b".
        /// </summary>
        public static readonly string[] ANDAND = { "&&" };
        public static readonly string[] COLONCOLON = { "::" };
        public static readonly string[] COLON = { ":" };
        public static readonly string[] DOT = { "." };
        public static readonly string[] NL_CRLF = { "\r\n" };
        public static readonly string[] NL_CR = { "\r" };
        public static readonly string[] NL_LF = { "\n" };
        public static readonly string[] BACKSLASH = { "\\" };
        public static readonly string[] AT = { "@" };
        public static readonly string[] DOLAR = { "$" };
        public static readonly string[] LEFT = { "<" };
        public static readonly string[] RIGHT = { ">" };
        public static readonly string[] SHARP = { "#" };
        public static readonly string[] SLASH = { "/" };
        public static readonly string[] EQUAL = { "=" };
        public static readonly string[] SPACE = { " " };
        public static readonly string[] QUEST = { "?" };

    }
}
