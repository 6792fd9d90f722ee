/*
 * The start: loads the settings, opens the log, starts the server with the program's handler,
 * opens the PC home page in the PC browser and serves until Enter is pressed (with standard input
 * closed, until the process is ended).
 */
using System;
using System.Threading;
using Solrofen.Utils;
using Solrofen.WebServer;

namespace Solrofen
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Config.Load();
            WSServer.Log = new Logger(Host.APPFOLDER + "\\solrofen.log");
            Online.GetPlusInfo();
            MainHandler handler = new MainHandler();
            handler.MakeSecurity8();
            WSServer.Start(handler);
            WSServer.Log.Info("server started on port " + Config.Port.ToString());
            Browsers.Refesh();
            Browsers.OpenHomePage(handler.GetPCHomeURL());

            Console.WriteLine("PC home page: " + handler.GetPCHomeURL());
            Console.WriteLine("Phone page:   " + handler.GetMobileHomeURL());
            Console.WriteLine("Press Enter to stop.");
            WSServer.Log.Info("PC home page: " + handler.GetPCHomeURL());
            WSServer.Log.Info("Phone page: " + handler.GetMobileHomeURL());
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }

            WSServer.Stop();
            Browsers.CloseHomepage();
            WSServer.Log.Info("server stopped");
        }
    }
}
