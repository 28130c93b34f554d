using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Microsoft.Win32;
using Tests.App;

namespace Tests.Tools
{
    /// <summary>
    /// The simulated printers enumerated from a copy of stubs/printer, with the error log made and
    /// the offers' registry values cleared; the helpers drive forms on the test's thread.
    /// </summary>
    public sealed class ToolsPrinters : IDisposable
    {
        public readonly PrinterFolder Folder = new PrinterFolder();
        public readonly EnumerateClientDeviceList List = new EnumerateClientDeviceList();
        public readonly Hashtable Modules = new Hashtable();

        static ToolsPrinters()
        {
            // The browser and help viewer stand-ins record what the program opens.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Bin, "..", "stubs", "browser") + ":" + Path.Combine(Bin, "..", "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public ToolsPrinters()
        {
            ClearRegistry();
            new ErrorLog("PrinterApp", "error", "see the log", "Version", "System");
            List.Enumerate();
            Modules["Enumeration"] = List;
        }

        public ClientDevice Ledm { get { return List["USB001"]; } }
        public ClientDevice Pls { get { return List["IP_127.0.0.1"]; } }

        public static string Bin { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static void ClearRegistry()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\MellaDor", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Policies\MellaDor", false);
        }

        /// <summary>
        /// A private field of an object.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the thread's messages until the condition holds (at most 10 s).
        /// </summary>
        public static bool Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Hands the next form of type T that opens (a modal one too) to the action, a moment
        /// after it is seen, once it has loaded.
        /// </summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form seen = null;
            timer.Tick += (s, e) =>
            {
                if (seen != null)
                {
                    timer.Stop();
                    action((T)seen);
                    return;
                }
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        seen = form;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Where the error log of the program is written.
        /// </summary>
        public static string ErrorLogFile(string suffix)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MellaDor", "PrinterApp", "PrinterApp" + suffix + ".txt");
        }

        public void Dispose()
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                form.Dispose();
            }
            List.ShutDown();
            Folder.Dispose();
            ClearRegistry();
        }
    }
}
