/*
 * Builds a fixed-size modal about box entirely in code. The constructor loads the localized
 * strings for the current UI culture and places a title, a version line, a device caption, a
 * device list and an OK button at fixed pixel positions. setDeviceList then fills the device list
 * from an enumeration of printers keyed by port, and it can be called again to replace the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;

namespace Com.HP.FrameworkUI
{
    /// <summary>
    /// The about box, opened from the logo of the main window: the program's name and version and,
    /// once setDeviceList has been called, the printers it knows (name, model and port).
    /// </summary>
    public class AboutDialog : Form
    {
        private StringFactory _sf;
        private Label lblVersion;
        private ListBox lstDevices;
        private Button btnOK;

        public AboutDialog()
        {
            // Every visible text below is looked up by key through this factory, in the global
            // strings file for the current UI culture.
            _sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

            this.Text = _sf.GetString("res_about_title");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 260);

            Label lblName = new Label();
            lblName.Text = _sf.GetString("res_HP_ToolboxFX");
            lblName.Font = new Font("Arial", 14F, FontStyle.Bold);
            lblName.SetBounds(12, 12, 396, 28);

            lblVersion = new Label();
            // The version resource is a format string whose {0} receives the stored AppVersion
            // preference, so a format "Version {0}" with preference 4.1 gives "Version 4.1".
            lblVersion.Text = string.Format(_sf.GetString("res_about_version"), Preferences.GetValue("AppVersion"));
            lblVersion.SetBounds(12, 44, 396, 20);

            Label lblDevices = new Label();
            lblDevices.Text = _sf.GetString("res_about_devices");
            lblDevices.SetBounds(12, 72, 396, 20);

            lstDevices = new ListBox();
            lstDevices.SetBounds(12, 94, 396, 118);

            btnOK = new Button();
            btnOK.Text = _sf.GetString("res_OK");
            // With DialogResult set, a click closes a modal dialog with OK, and AcceptButton below
            // lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(328, 222, 80, 26);

            this.AcceptButton = btnOK;
            this.Controls.AddRange(new Control[] { lblName, lblVersion, lblDevices, lstDevices, btnOK });
        }

        /// <summary>
        /// Lists the printers of the device list, sorted by port.
        /// </summary>
        public void setDeviceList(EnumerateClientDeviceList deviceList)
        {
            // Clearing first makes each call replace the lines instead of appending to them.
            lstDevices.Items.Clear();
            // The keys are copied into an ArrayList so they can be sorted by their default string
            // comparison, which puts "USB002" after "USB001".
            ArrayList ports = new ArrayList(deviceList.DeviceList.Keys);
            ports.Sort();
            foreach (string port in ports)
            {
                ClientDevice device = deviceList[port];
                // A port that maps to a null device is skipped, so the list can have fewer lines
                // than there are ports.
                if (device != null)
                {
                    // Each line reads "name (model, port)", for example "Office (ModelX, USB001)".
                    lstDevices.Items.Add(string.Format("{0} ({1}, {2})", device.FriendlyName, device.ModelName, port));
                }
            }
        }
    }
}
