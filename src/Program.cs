using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using Autorun.Properties;

namespace Autorun
{
    static class Program
    {
        /// The main entry point for the application.
        [STAThread]
        static void Main()
        {
            Boolean createdNew;
            // createdNew is false when another process already holds this named mutex, so a second
            // launch only shows a message.
            var mutex = new Mutex(true, "PROSetAutorun", out createdNew);
            if (!createdNew)
            {
                // The application is already running.
                // Show a message. (Note that you could also try activating the other instance
                // via Windows Messaging but this is good enough for most of us.)
                MessageBox.Show(Resources.AnotherInstanceString);
            }
            else
            {
                // main app running code here
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new AutorunForm());

                // Make sure the mutex does not get GC'd until after the program finishes
                // so the next instantiation of Autorun.exe is aware that we are running
                GC.KeepAlive(mutex);
            }
        }
    }

    internal class OSCheck
    {
        /// <summary>
        /// Bound by export ordinal, so EntryPoint gives the ordinal and not a function name.
        /// </summary>
        [DllImport("shlwapi.dll", SetLastError = true, EntryPoint = "#437")]
        private static extern bool IsOS(int os);

        private const int OS_ANYSERVER = 29;
        /// <summary>
        /// True on any server edition. IsOSSupported relies on this to allow 6.2 on servers only.
        /// </summary>
        public static bool IsWindowsServer()
        {
            return IsOS(OS_ANYSERVER);
        }
    }
}
