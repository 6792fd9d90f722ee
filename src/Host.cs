/*
 * Gives static access to host facts (the first IPv4 address, the machine name and the program
 * folder) and to paths of common Windows programs. It also has helpers to start processes, detect
 * a second running copy, extract an executable's icon and read the registry. All fields are
 * computed once, when Host is first used. The process helpers report failure through return values
 * or ref arguments instead of exceptions.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Solrofen.Utils;
using Solrofen;
using System.Security.Cryptography;
using System.Reflection;
using System.Threading.Tasks;

namespace Solrofen.Utils
{
    public class Host
    {
        /// <summary>
        /// The first IPv4 address of this machine according to DNS; IPv6 entries are skipped.
        /// Null when the machine has none.
        /// </summary>
        public static readonly string IP = Dns.GetHostEntry("").AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork)?.ToString();
        public static readonly string NAME = Dns.GetHostName();
        /// <summary>
        /// The folder that contains the running assembly.
        /// </summary>
        public static readonly string APPFOLDER = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString();
        public static readonly string WIN_SYSTEM32 = Environment.SystemDirectory;
        public static readonly string PROGRAM_FILES = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        public static readonly string WINDOWS = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        public static readonly string EXE_OSK = WIN_SYSTEM32 + "\\osk.exe";
        public static readonly string EXE_TABTIP = PROGRAM_FILES + "\\Common Files\\microsoft shared\\ink\\TabTip.exe";
        public static readonly string EXE_EXPLORER = WINDOWS + "\\explorer.exe";
        public static readonly string EXE_HELP = WINDOWS + "\\HelpPane.exe";
        public static readonly string EXE_SCREENSAVER = WIN_SYSTEM32 + "\\PhotoScreensaver.scr";
        public static readonly string EXE_NOTEPAD = WIN_SYSTEM32 + "\\notepad.exe";
        public static readonly string EXE_CONTROLLER = WIN_SYSTEM32 + "\\control.exe";
        public static readonly string EXE_CMD = WIN_SYSTEM32 + "\\cmd.exe";
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        const int SW_SHOWMAXIMIZED = 3;

        /// <summary>
        /// Starts the program through the shell, so documents and .scr files open with their
        /// handlers, then asks for a maximized window. Any failure is ignored.
        /// </summary>
        public static void RunExe(string cmd)
        {
            try
            {
                Process process = new Process
                {
                    StartInfo = { FileName = cmd, WindowStyle = ProcessWindowStyle.Maximized, UseShellExecute = true }
                };
                process.Start();
                ShowWindow(process.MainWindowHandle, SW_SHOWMAXIMIZED);
            }
            catch { }
        }

        /// <summary>
        /// Runs cmd with param without the shell and captures its output. When wait is true, rcode
        /// is the exit code and message holds stderr for a nonzero code or stdout for zero. When
        /// wait is false, rcode is 0 and message is "". A failure gives rcode -1 and the exception
        /// message.
        /// </summary>
        public static void RunCMD(string cmd, string param, bool wait, bool hidden, ref string message, ref int rcode)
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = cmd;
                process.StartInfo.Arguments = param;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                if (hidden)
                {
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
                else
                {
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                }
                process.Start();
                // Both pipes are read from the start, so a child with much output never blocks.
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                Task<string> error = process.StandardError.ReadToEndAsync();

                if (wait)
                {
                    process.WaitForExit();
                    rcode = process.ExitCode;
                    if (rcode != 0)
                    {
                        message = error.Result;
                    }
                    else
                    {
                        message = output.Result;
                    }
                }
                else
                {
                    rcode = 0;
                    message = "";
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                rcode = -1;
            }
        }

        public static bool ProcessStart(string cmd)
        {
            try
            {
                Process.Start(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Compares the original file name in each process's version info with this one's,
        /// excluding this process's own ID. Processes whose main module cannot be read throw and
        /// are skipped.
        /// </summary>
        public static bool IsOtherProcessRunning()
        {
            string currentPath = Process.GetCurrentProcess().MainModule.FileVersionInfo.OriginalFilename;
            int currentPID = Process.GetCurrentProcess().Id;

            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                try
                {
                    if ((process.MainModule.FileVersionInfo.OriginalFilename == currentPath) && (process.Id != currentPID))
                    {
                        return true;
                    }

                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the file does not exist.
        /// </summary>
        public static Bitmap GetExeIcon(string path)
        {
            if(File.Exists(path))
            {
                using (System.Drawing.Icon icon = System.Drawing.Icon.ExtractAssociatedIcon(path))
                {
                    return icon.ToBitmap();
                }
            }
            return null;
        }

        const string REG_TABLETMODE = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\ImmersiveShell";

        /// <summary>
        /// Registry.GetValue returns null for a missing key or value, so ToString throws and the
        /// method returns string.Empty.
        /// </summary>
        public static string ReadRegistry(string path, string key)
        {
            try
            {
                return Microsoft.Win32.Registry.GetValue(path, key, null).ToString();
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Only an exact "0" means off. "1", any other value and an unreadable value ("") all count
        /// as tablet mode.
        /// </summary>
        public static bool IsTabletMode()
        {
            string tabmode = Host.ReadRegistry(REG_TABLETMODE, "TabletMode");
            if (tabmode == "0")
            {
                return false;
            }
            return true;
        }

    }
}
