/*
 * Wraps whole-file UTF-8 reads and writes so that any exception becomes a false return instead of
 * reaching the caller. Writes first create a missing parent folder through TouchParentDirectory;
 * reads hand back their result through a ref argument, which keeps its earlier value when the read
 * fails.
 */
using System.IO;
using System.Text;

namespace Solrofen.Utils
{
    /// <summary>
    /// シンプルファイルクラス
    /// </summary>
    public sealed class SimpleFile
    {
        /// <summary>
        /// 指定したファイルに書き込む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool Write(string path, string data)
        {
            try
            {
                TouchParentDirectory(path);
                // Replaces any existing content; Encoding.UTF8 makes the file start with a byte
                // order mark.
                File.WriteAllText(path, data, Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 指定したファイルに追加書き込む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool Append(string path, string data)
        {
            try
            {
                TouchParentDirectory(path);
                // Creates the file when absent and adds data after its current end.
                File.AppendAllText(path, data, Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 指定したファイルを行毎にの配列に読み込む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        public static bool ReadAllLines(string path, ref string[] lines)
        {
            try
            {
                // Line endings are removed; an empty file gives an empty array.
                lines = File.ReadAllLines(path,Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 指定したファイルを一行で読み込む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool ReadAllText(string path, ref string line)
        {
            try
            {
                line = File.ReadAllText(path, Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 指定した親フォルダをチェック生成する
        /// </summary>
        /// <param name="path"></param>
        public static void TouchParentDirectory(string path)
        {
            // An existing file or folder at path means its parent exists, so nothing is created.
            if (File.Exists(path) || Directory.Exists(path))
            {
                return;
            }
            // Example: C:\a\b\c.txt gives C:\a\b, which is created together with any missing
            // folders above it.
            string p = Path.GetDirectoryName(path);
            if (!Directory.Exists(p))
            {
                Directory.CreateDirectory(p);
            }
        }
    }
}
