using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Com.HP.App.Alerts;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Tests.Tools;

namespace Tests.Alerts
{
    /// <summary>
    /// The alerts module started, as the host starts it, over a copy of the simulated printers;
    /// the program's kept objects (AppName/Persistence) are cleared before and after.
    /// </summary>
    public sealed class AlertsPrinter : IDisposable
    {
        public readonly ToolsPrinters Printers = new ToolsPrinters();
        public readonly InitAlerts Alerts = new InitAlerts();

        /// <summary>
        /// Starts the module after the printer's documents are changed by the action, if any.
        /// </summary>
        public AlertsPrinter(Action<AlertsPrinter> prepare = null)
        {
            ClearKept();
            Environment.SetEnvironmentVariable("PATH", Path.Combine(ToolsPrinters.Bin, "..", "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            if (prepare != null)
            {
                prepare(this);
            }
            Printers.Modules["MasterPollingSwitch"] = new DevicePollingMasterSwitchManager();
            Printers.Modules["FUS"] = new FUSManager();
            Printers.Modules["TMCarePack"] = new TMCarePack();
            foreach (string module in new[] { "MasterPollingSwitch", "FUS", "TMCarePack" })
            {
                ((Com.HP.App.HPTools.IStartupModule)Printers.Modules[module]).InitializeModule(Printers.Modules);
            }
            Start();
        }

        public void Start()
        {
            Alerts.InitializeModule(Printers.Modules);
            Printers.Modules["Alerts"] = Alerts;
        }

        public StateManager Manager { get { return Alerts.GetMasterManager; } }
        public StateDevice Ledm { get { return Manager.GetStateDevice("USB001"); } }
        public ClientDevice Device { get { return Printers.Ledm; } }

        /// <summary>
        /// A document of the printer copy.
        /// </summary>
        public string Doc(string name)
        {
            return Path.Combine(Printers.Folder.Path, "DevMgmt", name);
        }

        /// <summary>
        /// Removes an alert from the printer's status document.
        /// </summary>
        public void RemoveAlert(string id)
        {
            string status = File.ReadAllText(Doc("ProductStatusDyn.xml"));
            File.WriteAllText(Doc("ProductStatusDyn.xml"), Regex.Replace(status, "\\s*<Alert>\\s*<ProductStatusAlertID>" + id + "</ProductStatusAlertID>.*?</Alert>", "", RegexOptions.Singleline));
        }

        /// <summary>
        /// The open pop-ups of type T.
        /// </summary>
        public static T[] Popups<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Where(f => !f.IsDisposed).ToArray();
        }

        /// <summary>
        /// The shown general pop-up whose short description is the text.
        /// </summary>
        public static LEDMPopupAlertCL20 Popup(string shortDescription)
        {
            return Popups<LEDMPopupAlertCL20>().FirstOrDefault(p => p.Visible && ToolsPrinters.Field<Label>(p, "m_shortDescription").Text == shortDescription);
        }

        /// <summary>
        /// The alert tokens the printer's state shows.
        /// </summary>
        public ArrayList Displayed
        {
            get { return (ArrayList)typeof(StateDevice).GetField("_listOfDisplayedAlerts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Ledm); }
        }

        public static string Kept
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrinterApp", "Persistence"); }
        }

        public static void ClearKept()
        {
            if (Directory.Exists(Kept))
            {
                Directory.Delete(Kept, true);
            }
        }

        public void Stop()
        {
            foreach (Form popup in Popups<LEDMPopupAlert>())
            {
                popup.Dispose();
            }
            Alerts.ShutDown();
        }

        public void Dispose()
        {
            Stop();
            Printers.Dispose();
            ClearKept();
        }
    }
}
