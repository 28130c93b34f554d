/*
 * Fills a details list view once, at construction, with one row per printer in the device
 * enumeration, sorted by port. It also turns a double-click on a row into a selection in the
 * device tree. Each row's Tag keeps its port, and the handler uses that port both as the key back
 * into the same enumeration and as the argument to SetListTreeItemSelected. Rows are never rebuilt
 * afterwards, so later connection changes appear only in a newly built control.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.FrameworkUI
{
    /// <summary>
    /// The "all printers" page of the main window, shown for the root of the device tree: one row
    /// per known printer with its model, port and whether it answers (tree icon 2 or 17).
    /// Double-clicking a row selects that printer's default page in the tree.
    /// </summary>
    public class AllPrinterSummary : UserControl
    {
        private DeviceListControl _deviceListControl;
        private EnumerateClientDeviceList _devEnumList;
        private ListView _printerList;

        public AllPrinterSummary(DeviceListControl deviceListControl, ImageList imageList, EnumerateClientDeviceList devEnumList)
        {
            _deviceListControl = deviceListControl;
            _devEnumList = devEnumList;

            // This factory is used only inside the constructor, to look up the column headers and
            // status texts.
            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

            _printerList = new ListView();
            _printerList.View = View.Details;
            _printerList.FullRowSelect = true;
            _printerList.MultiSelect = false;
            // The icon indexes 2 and 17 used below refer to this shared image list.
            _printerList.SmallImageList = imageList;
            _printerList.Dock = DockStyle.Fill;
            _printerList.Columns.Add(sf.GetString("res_summary_printer"), 220);
            _printerList.Columns.Add(sf.GetString("res_summary_model"), 200);
            _printerList.Columns.Add(sf.GetString("res_summary_port"), 110);
            _printerList.Columns.Add(sf.GetString("res_summary_status"), 140);
            _printerList.DoubleClick += new EventHandler(printerList_DoubleClick);

            ArrayList ports = new ArrayList(devEnumList.DeviceList.Keys);
            ports.Sort();
            foreach (string port in ports)
            {
                ClientDevice device = devEnumList[port];
                if (device == null)
                {
                    continue;
                }
                // The single connected flag chooses both the status text and the icon: true gives
                // "res_summary_connected" with image 2, and false gives "res_summary_disconnected"
                // with image 17.
                bool connected = devEnumList.IsDeviceConnected(port);
                ListViewItem item = new ListViewItem(new string[] { device.FriendlyName, device.ModelName, port,
                    sf.GetString(connected ? "res_summary_connected" : "res_summary_disconnected") }, connected ? 2 : 17);
                // The handler reads the port back from this Tag, so it does not depend on the
                // visible column text.
                item.Tag = port;
                _printerList.Items.Add(item);
            }

            this.Controls.Add(_printerList);
        }

        private void printerList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space leaves no selection, so the handler does nothing.
            if (_printerList.SelectedItems.Count == 0)
            {
                return;
            }
            string port = (string)_printerList.SelectedItems[0].Tag;
            ClientDevice device = _devEnumList[port];
            if (device == null)
            {
                return;
            }
            // The device's view processor supplies the page named "DefaultPage", and that page's
            // Content.pageName names the tree item to open.
            PageType page = ((ViewProcessor)device["ViewProcessor"]).GetPage("DefaultPage");
            // Falls back to "DeviceStatus" when the view has no default page or the page names
            // none.
            _deviceListControl.SetListTreeItemSelected(page != null && page.Content.pageName != null ? page.Content.pageName : "DeviceStatus", port);
        }
    }
}
