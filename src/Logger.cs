/*
 * Formats log lines by level, prefixing each with a tag such as " [I] " and passing it to Write.
 * Debug lines are passed on only when Config.FullLogs is set.
 */
using System;
using System.IO;
using System.Reflection;

namespace Solrofen.Utils
{
    public class Logger
    {
        string _path = "";
        object _lock = new object();

        public Logger(string path)
        {
            _path = path;
        }

        public Logger(string path, bool debug)
        {
            _path = path;
        }

        public void Info(string txt)
        {
            Write(" [I] " + txt);
        }

        public void Debug(string txt)
        {
            if (Config.FullLogs) Write(" [D] " + txt);
        }

        public void Warn(string txt)
        {
            Write(" [W] " + txt);
        }

        public void Error(string txt)
        {
            Write(" [E] " + txt);
        }

        /// <summary>
        /// Prefixes the calling method's type and name: a method Clear in Solrofen.Utils.Handler
        /// gives "Solrofen.Utils.Handler.Clear() &gt;&gt; txt". Without a declaring type, the line
        /// starts ".Clear() &gt;&gt; ".
        /// </summary>
        public void Info(MethodBase m, string txt)
        {
            this.Info(m.DeclaringType?.ToString() + "." + m.Name + "() >> " + txt);
        }

        public void Debug(MethodBase m, string txt)
        {
            this.Debug(m.DeclaringType?.ToString() + "." + m.Name + "() >> " + txt);
        }

        public void Warn(MethodBase m, string txt)
        {
            this.Warn(m.DeclaringType?.ToString() + "." + m.Name + "() >> " + txt);
        }

        public void Error(MethodBase m, string txt)
        {
            this.Error(m.DeclaringType?.ToString() + "." + m.Name + "() >> " + txt);
        }

        /// <summary>
        /// Appends the line, stamped with the date and time, to the log file.
        /// </summary>
        protected void Write(string txt)
        {
            lock (_lock)
            {
                SimpleFile.Append(_path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + txt + Environment.NewLine);
            }
        }

        /// <summary>
        /// Moves the current file aside under a time-stamped name; later lines start a new file.
        /// </summary>
        public void Switch2NewFile()
        {
            lock (_lock)
            {
                if (File.Exists(_path))
                {
                    File.Move(_path, _path + "." + DateTime.Now.ToString("yyyyMMddHHmmss"));
                }
            }
        }
    }
}
