/*
 * The program's settings, kept in Defines.CONFIG_FILE through Entity. Load reads the file into the
 * static values that the rest of the program reads, and writes the defaults when the file is
 * missing.
 */
using System.Runtime.Serialization;
using Solrofen.WebServer;

namespace Solrofen.Utils
{
    [DataContract()]
    public class Config : Entity
    {
        const string PORT = "PORT";
        const string PROTOCOL = "PROTOCOL";
        const string SECURITYKEY = "SECURITYKEY";
        const string FULLLOGS = "FULLLOGS";

        public static int Port = 8088;
        public static string Protocol = "http://";
        /// <summary>
        /// Empty means a new random key at every start (Handler.MakeSecurity8).
        /// </summary>
        public static string SecurityKey = "";
        public static bool FullLogs = false;

        public static void Load()
        {
            Config c = (Config)Entity.Read(Defines.CONFIG_FILE, typeof(Config), true);
            if (!c.Has(PORT))
            {
                c.Set(PORT, Port.ToString());
                c.Set(PROTOCOL, Protocol);
                c.Set(SECURITYKEY, SecurityKey);
                c.Set(FULLLOGS, FullLogs ? TRUE : FALSE);
                c.Save(Defines.CONFIG_FILE);
            }
            Port = int.Parse(c.Get(PORT));
            Protocol = c.Get(PROTOCOL);
            SecurityKey = c.Get(SECURITYKEY);
            FullLogs = c.Get(FULLLOGS) == TRUE;
        }
    }
}
