/*
 * Drives the alerts module end to end through AlertsPrinter, which starts it over a copy of the
 * simulated printers, then acts on it as the host or a user would: it passes running options,
 * clicks controls reached through private fields by reflection, and edits the printer's documents
 * on disk. Every test opens its own AlertsPrinter in a using block, so the kept persistence folder
 * is cleared before and after it. Several tests stop and restart the module to check what
 * survives. Settings are asserted both on the live StateDevice and on the copy read back through
 * PersistenceManager, so a change must reach both.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.HP.App.Alerts;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPTools;
using Microsoft.Win32;
using OcvService;
using Tests.Tools;
using Xunit;
using static Tests.Tools.ToolsPrinters;

namespace Tests.Alerts
{
    /// <summary>
    /// The jobs of Alerts against the simulated LEDM printer (USB001): its status document
    /// reports a tray to load, the cyan cartridge low, an open door (error) and a cartridge to
    /// confirm (the genuine-cartridge alert, held back while the door is open).
    /// </summary>
    public class AlertsJobTests
    {
        /// <summary>
        /// Short descriptions of two pop-ups raised by the simulated status document; Popup
        /// compares them exactly with each pop-up's m_shortDescription label.
        /// </summary>
        private const string Tray = "A tray is empty or open.";
        private const string Cyan = "The cyan cartridge is low.";

        /// <summary>
        /// The printer's alert settings as kept for the next start.
        /// </summary>
        private static StateDevice Kept()
        {
            // Reads the saved object for this model, address and key, apart from the live
            // StateDevice, so a test can tell a setting only changed in memory from one that was
            // saved.
            return (StateDevice)PersistenceManager.GetObject("TintoriaCL20", "USB001", "LEDMXMLStateDevice");
        }

        [Fact]
        public void AlertsOptionsOfALaterLaunchTurnAPrintersAlertsOffAndOn()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                // The first argument names the module and the device address; the rest are
                // Key=Value pairs. Off must change both the live state and the saved copy, as the
                // next two asserts check.
                a.Alerts.ModifyRunningOptions(new[] { "/alerts:DevAddr=USB001", "AlertsOnOff=Off" });
                Assert.False(a.Ledm.IsAlertSystemOn);
                Assert.False(Kept().IsAlertSystemOn);
                // An option for another address must leave USB001 off.
                a.Alerts.ModifyRunningOptions(new[] { "/alerts:DevAddr=USB009", "AlertsOnOff=On" });
                Assert.False(a.Ledm.IsAlertSystemOn);
                a.Alerts.ModifyRunningOptions(new[] { "/alerts:DevAddr=USB001", "AlertsOnOff=On" });
                Assert.True(a.Ledm.IsAlertSystemOn && Kept().IsAlertSystemOn);
            }
        }

        [Fact]
        public void NotificationsOptionsTurnScanToPollingOnAndOff()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                string log = Path.Combine(a.Printers.Folder.Path, "scan.log");
                // The log read back at the end is named through this variable; the launched scan
                // application's arguments are expected to be written there.
                Environment.SetEnvironmentVariable("SCAN_APP_LOG", log);
                InitNotifications notifications = new InitNotifications();
                notifications.InitializeModule(a.Printers.Modules);
                Assert.True(InitNotifications.IsNotificationsInitialized);
                // Turning DevMon on must set the printer's scan-to monitoring, with the host id
                // given alongside it.
                notifications.ModifyRunningOptions(new[] { "/notifications:DevAddr=USB001", "DevMon=On", "DevHostId=host7" });
                Assert.True(a.Ledm.IsMonitorForScanTo);
                notifications.ModifyRunningOptions(new[] { "/notifications:DevAddr=USB001", "DevMon=Off" });
                Assert.False(a.Ledm.IsMonitorForScanTo);
                // The whole log must be this single line: turning monitoring on adds nothing to
                // it, and turning it off launches the scan application once, with polling set to
                // 0.
                Assert.Equal("/DevAddr USB001 /Task 10 /Poll 0", File.ReadAllText(log).Trim());
            }
        }

        [Fact]
        public void TestHarnessModuleStartsAndItsPrintJobCheckReadsThePrinterWithoutNewPopups()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                InitTestHarnessInterface harness = new InitTestHarnessInterface();
                harness.InitializeModule(a.Printers.Modules);
                Assert.True(InitTestHarnessInterface.IsTestHarnessInterfaceInitialized);
                // The LEDMPopupAlert count before the intercept is the baseline; the print job
                // check may read the printer again but must open no new pop-up.
                int shown = AlertsPrinter.Popups<LEDMPopupAlert>().Length;
                a.Manager.TestHarnessPrintJobIntercept("USB001");
                Assert.Equal(shown, AlertsPrinter.Popups<LEDMPopupAlert>().Length);
                // ShutDown must leave the module marked as disposed.
                harness.ShutDown();
                Assert.True(harness.ModuleDisposed);
            }
        }

        [Fact]
        public void PrintersAlertsPopUpWithTheirTextsAndPictureAndAreRetractedWhenGone()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                // Both pop-ups already exist here, because the AlertsPrinter constructor starts
                // the module and the module shows the status document's alerts.
                LEDMPopupAlertCL20 tray = AlertsPrinter.Popup(Tray);
                LEDMPopupAlertCL20 cyan = AlertsPrinter.Popup(Cyan);
                Assert.NotNull(tray);
                Assert.Equal("The cartridge is low. Order a new one; this one still prints.", Field<Label>(cyan, "LongDescLabel").Text);
                Assert.True(Field<PictureBox>(tray, "PrinterPicture").Visible);
                Assert.NotNull(Field<PictureBox>(tray, "PrinterPicture").Image);
                // Each button name is mapped to that button's Visible flag, so both buttons must
                // show on the supply pop-up.
                Assert.Equal(new[] { true, true }, new[] { "ReturnAndRecycleButton", "AlertsSettingsButton" }.Select(b => Field<Button>(cyan, b).Visible));
                // Three of the four alerts make general pop-ups; the cartridge confirmation has no
                // OCV pop-up yet, since the open door holds it back.
                Assert.Equal(3, AlertsPrinter.Popups<LEDMPopupAlertCL20>().Length);
                Assert.Empty(AlertsPrinter.Popups<LEDMPopupAlertOCV>());

                // The edited document is all the module sees; the pop-up may be disposed or only
                // hidden, so either counts, and Pump keeps the message loop going until the
                // condition holds.
                a.RemoveAlert("LOAD_TRAY");
                Assert.True(Pump(() => tray.IsDisposed || !tray.Visible));
                // Removing one alert must not retract the other's pop-up.
                Assert.NotNull(AlertsPrinter.Popup(Cyan));
            }
        }

        [Fact]
        public void SnoozedAlertReappearsWhenDueAndStaysSnoozedOverARestart()
        {
            // A supply warning without a picture of its own: its pop-up is the one offering snooze.
            string empty = "<Alert><ProductStatusAlertID>TONER_CARTRIDGE_OUT</ProductStatusAlertID><Severity>WARNING</Severity>"
                + "<AlertDetails><AlertDetailsMarkerColor>Magenta</AlertDetailsMarkerColor></AlertDetails></Alert>";
            // SingleOrDefault throws if two visible pop-ups show a snooze drop-down, so only the
            // magenta alert may offer snooze.
            Func<LEDMPopupAlertCL20> snoozable = () => AlertsPrinter.Popups<LEDMPopupAlertCL20>().SingleOrDefault(p => p.Visible && Field<ComboBox>(p, "SnoozeDropDown").Visible);
            // The alert is added before the module starts, so it is already present on the first
            // read of the status document.
            using (AlertsPrinter a = new AlertsPrinter(p => File.WriteAllText(p.Doc("ProductStatusDyn.xml"),
                File.ReadAllText(p.Doc("ProductStatusDyn.xml")).Replace("</AlertTable>", empty + "</AlertTable>"))))
            {
                LEDMPopupAlertCL20 magenta = snoozable();
                // Index 1 is the one-hour choice; the snooze list checked in AlertsRuleTests runs
                // -1, 1, 4, 24, 48, 72, 168.
                Field<ComboBox>(magenta, "SnoozeDropDown").SelectedIndex = 1;
                Field<Button>(magenta, "okButton").PerformClick();
                Assert.False(magenta.Visible);
                SnoozedPersistance.SnoozedAlertPacket kept = (SnoozedPersistance.SnoozedAlertPacket)((SnoozedPersistance)PersistenceManager.GetObject("SnoozedPersistance")).CollectionOfAlerts[0];
                // A 59 to 61 minute window allows for the time between the click and this check.
                Assert.InRange(kept.timeToShow, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));

                // Restarted after the hour: the snoozed alert waits for the snooze timer, which
                // shows it and forgets it.
                a.Stop();
                // The saved snooze is replaced by a copy due a minute ago, as if the restart came
                // after the hour. It is written between Stop and Start, so the restarted module
                // finds it.
                SnoozedPersistance due = new SnoozedPersistance();
                due.AddAlert(kept.printerID, DateTime.Now.AddMinutes(-1), kept.timeSpanUntilShow, kept.alertTableData);
                PersistenceManager.SetObject("SnoozedPersistance", due);
                a.Start();
                Assert.Null(snoozable());
                // The timer handler is called directly instead of waiting for the timer to fire.
                a.Ledm.SnoozeTimerTick(null, EventArgs.Empty);
                Assert.NotNull(snoozable());
                Assert.Empty(((SnoozedPersistance)PersistenceManager.GetObject("SnoozedPersistance")).CollectionOfAlerts);
            }
        }

        [Fact]
        public void TrayMenuTurnsAlertsOffAndOnPerPrinterAndForAll()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                ToolBoxSysTray tray = Field<ToolBoxSysTray>(a.Manager, "_systray");
                Menu.MenuItemCollection menu = Field<ContextMenu>(tray, "_sysTrayIconMenu").MenuItems;
                // Reads the menu afresh on each call, giving the visible items' texts trimmed, in
                // menu order.
                Func<string[]> shown = () => menu.Cast<MenuItem>().Where(m => m.Visible).Select(m => m.Text.Trim()).ToArray();
                // One section for each printer: a heading, then an item per printer; then the
                // all-printers section, and the fixed items.
                Assert.Equal(new[] { "Turn off alerts:", "Tintoria CL20 Color MFP", "All printers:", "Turn off alerts", "Open Printer Assistant", "Exit" }, shown());
                Assert.Equal("Printer Assistant", Field<NotifyIcon>(tray, "_sysTrayIcon").Text);

                // Item 1 is the printer's own item. Clicking it turns off only that printer, keeps
                // the tray icon visible, and puts the printer among the items that turn alerts
                // back on.
                menu[1].PerformClick();
                Assert.False(a.Ledm.IsAlertSystemOn);
                Assert.True(Field<NotifyIcon>(tray, "_sysTrayIcon").Visible);
                Assert.True(Field<Hashtable>(tray, "_listOfPrinterMenuItemsOn").ContainsKey("USB001"));
                Field<MenuItem>(tray, "_allDevicesOnMenuItem").PerformClick();
                Assert.True(a.Ledm.IsAlertSystemOn);
                Field<MenuItem>(tray, "_allDevicesOffMenuItem").PerformClick();
                // Turning all printers off must reach both the live state and the saved one.
                Assert.False(a.Ledm.IsAlertSystemOn || Kept().IsAlertSystemOn);

                // Started with alerts off and turned on from the tray: the printer's next change pops up.
                a.Stop();
                a.Start();
                // The restart builds a new manager and tray, so the menu item is fetched again
                // instead of reusing the old one; the module starts with alerts off, as saved.
                Field<MenuItem>(Field<ToolBoxSysTray>(a.Manager, "_systray"), "_allDevicesOnMenuItem").PerformClick();
                a.RemoveAlert("LOAD_TRAY");
                // With alerts on again, the next change to the printer's document must show the
                // remaining cyan alert.
                Assert.True(Pump(() => AlertsPrinter.Popup(Cyan) != null));
            }
        }

        [Fact]
        public void GenuineCartridgeCheckAuthenticatesThroughTheServiceAndAcknowledgesOnThePrinter()
        {
            OcvServer service = new OcvServer(Path.Combine(ToolsPrinters.Bin, "OcvService.cartridges.xml"));
            // Port 0 lets the system pick a free port, which is why the registry value is taken
            // from Url afterwards.
            service.Start(0);
            // The module reads the service address from this key's URL value; the finally block
            // deletes the tree so other tests do not see it.
            RegistryKey overrideKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MellaDor\StatusAlerts\CheckerspotTestServer");
            overrideKey.SetValue("URL", service.Url);
            try
            {
                // OPEN_DOOR is removed before startup so the cartridge alert is no longer held
                // back; Single then requires exactly one OCV pop-up.
                using (AlertsPrinter a = new AlertsPrinter(p => p.RemoveAlert("OPEN_DOOR")))
                {
                    LEDMPopupAlertOCV ocv = AlertsPrinter.Popups<LEDMPopupAlertOCV>().Single();
                    // The click sends the cartridge check to the local service; the expected
                    // header and four Genuine labels follow from the service's data file.
                    Field<Button>(ocv, "ocvMessageButton").PerformClick();
                    Assert.Equal("NO RISKS DETECTED", Field<Label>(ocv, "ocvHeaderLabel").Text);
                    Assert.Equal(Enumerable.Repeat("Genuine", 4), new[] { "Black", "Cyan", "Magenta", "Yellow" }.Select(c => Field<Label>(ocv, "ocvStatusLabel" + c).Text));

                    Field<Button>(ocv, "ocvFormButtonClose").PerformClick();
                    // Closing must acknowledge every cartridge on the printer. Splitting on the
                    // marker gives one more piece than it has occurrences, so 4 markers give 5
                    // pieces, and 5 - 1 = 4.
                    Assert.Equal(4, File.ReadAllText(a.Doc("ConsumableConfigDyn.xml")).Split(new[] { "<ConsumableStateAction>useAll<" }, StringSplitOptions.None).Length - 1);
                }

                // Declining after a look at the privacy statement acknowledges the cartridges too.
                using (AlertsPrinter a = new AlertsPrinter(p => p.RemoveAlert("OPEN_DOOR")))
                {
                    LEDMPopupAlertOCV ocv = AlertsPrinter.Popups<LEDMPopupAlertOCV>().Single();
                    ocv.DisplayInfoPrivacy();
                    // The privacy dialog is a private field of the pop-up; cancelling it is the
                    // decline.
                    Field<Button>(Field<Form>(ocv, "_ocvInfoDialog"), "infoButtonCancel").PerformClick();
                    Field<Button>(ocv, "ocvFormButtonClose").PerformClick();
                    Assert.Equal(4, File.ReadAllText(a.Doc("ConsumableConfigDyn.xml")).Split(new[] { "<ConsumableStateAction>useAll<" }, StringSplitOptions.None).Length - 1);
                }
            }
            finally
            {
                // The false argument keeps the call from throwing if the key is absent; the
                // service is stopped only after the registry is cleaned.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\MellaDor\StatusAlerts", false);
                service.Stop();
            }
        }

        [Fact]
        public void BothAlertSettingsPagesApplyAndReadBack()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                AlertsConfigControl page = new AlertsConfigControl(a.Device, a.Printers.Modules);
                // CreateControl builds the page's handle and child controls without showing it in
                // a form, so its buttons' clicks take effect.
                page.CreateControl();
                Field<CheckBox>(page, "checkAlertPopup").Checked = false;
                Field<Button>(page, "btnApply").PerformClick();
                // Apply must turn pop-ups off both live and saved, and must leave the tray setting
                // on.
                Assert.False(a.Ledm.IsPopup || Kept().IsPopup);
                Assert.True(a.Ledm.IsSystray);

                // The second page is the one the printer's view file lists as SetupAlerts.
                Com.HP.App.HPAppTools.ViewProcessor view = (Com.HP.App.HPAppTools.ViewProcessor)a.Device["ViewProcessor"];
                // The view is loaded for the model and given the modules before GetPageObject is
                // called, since the page is built from the model's view file with those modules.
                view.InitializeView(a.Device.ModelName);
                view.StartupModules = a.Printers.Modules;
                AlertsConfigControlAbstractModel second = (AlertsConfigControlAbstractModel)view.GetPageObject("SetupAlerts");
                second.CreateControl();
                // The second page must read back the first page's change before it is edited.
                Assert.False(Field<CheckBox>(second, "chkShowAlertsAsPopup").Checked);
                Field<RadioButton>(second, "rdoShowAlertAnytime").Checked = true;
                Field<CheckBox>(second, "chkShowAlertsAsPopup").Checked = true;
                Field<Button>(second, "btnApply").PerformClick();
                Assert.True(a.Ledm.IsShowAlertsAnytime && a.Ledm.IsPopup && Kept().IsPopup);
            }
        }

        [Fact]
        public void SuppliesOrderingPageIsWrittenWithThePrintersSuppliesDocument()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                // With a password set the printer answers 401, and the password asked for is sent.
                File.WriteAllText(a.Doc("SecurityDyn.xml"), File.ReadAllText(a.Doc("SecurityDyn.xml")).Replace("</SecurityDyn>", "<Password>b2xk</Password></SecurityDyn>"));
                bool asked = false;
                // The handler is registered before the ordering form is built, because building
                // the form triggers the request that asks for the password.
                WhenShown<Com.HP.App.Alerts.PasswordForm>(f => { asked = true; Field<TextBox>(f, "passwordTextBox").Text = "old"; Field<Com.HP.App.HPAppTools.OOVButton>(f, "OKButton").PerformClick(); });
                SuppliesOrderingWebForm form = new SuppliesOrderingWebForm(a.Device, null);
                Assert.True(asked);
                // generateHTMLFile is a private method of the base class PrivacyPageWebForm, so it
                // is looked up on that type and invoked on the derived form; it returns the path
                // of the page it wrote.
                string page = (string)typeof(Com.HP.App.Alerts.PrivacyPageWebForm).GetMethod("generateHTMLFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
                string html = File.ReadAllText(page);
                Assert.Contains("<title>Order supplies</title>", html);
                Assert.Contains("<ss:Referrer type=\"x-referrer-path\">StatusAlerts_1.0.0</ss:Referrer>", html);
                Assert.Contains("https://www.vendor.example/us/en/privacy.html", html);
                Assert.Contains("lang=\"en\" dir=\"ltr\"", html);
                // The page is expected to have its stylesheet written beside it in the same
                // folder.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(page), "supplies_ordering.css")));
            }
        }

        [Fact]
        public void HubLinkAndHelpAndLearnCenterLink()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                // The model name goes into the query with its spaces as plus signs, after the
                // language and country codes.
                Assert.Equal("https://support.vendor.example/hub/product?page=support&lang=en&cc=US&query=Tintoria+CL20+Color+MFP&client=printerapp",
                    new HubLinkGenerator(a.Device).getHubLink(null));
                string links = Path.Combine(a.Printers.Folder.Path, "AlertHelpLinks.xml");
                // A links file with placeholders: %ProductSeriesName% and %HelpAppSubPath% are
                // filled from the file's own elements, and %LEDMAlertID_Location% from the id and
                // location that were asked for.
                File.WriteAllText(links, "<AlertHelpLinks xmlns=\"http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27\"><ProductSeriesName>Tintoria</ProductSeriesName>"
                    + "<HelpAppSubPath>help</HelpAppSubPath><AlertInfo><AlertLink><LEDMAlertID_Location>closeDoorOrCover_front</LEDMAlertID_Location>"
                    + "<PathToHLC>/opt/%ProductSeriesName%/%HelpAppSubPath%/hlc</PathToHLC><HLCArgs>-topic %LEDMAlertID_Location%</HLCArgs></AlertLink></AlertInfo></AlertHelpLinks>");
                Com.HP.App.Alerts.HelpAndLearnCenter.HelpAndLearnCenter hlc = new Com.HP.App.Alerts.HelpAndLearnCenter.HelpAndLearnCenter();
                // closeDoorOrCover and front are joined as closeDoorOrCover_front to find the
                // entry; the path then becomes /opt/Tintoria/help/hlc.
                hlc.LoadLinks(links, "closeDoorOrCover", "front");
                Assert.Equal(new[] { "/opt/Tintoria/help/hlc", "-topic closeDoorOrCover_front" }, new[] { hlc.Path, hlc.Args });
                // An id with no entry in the file leaves KeyExists false.
                hlc.LoadLinks(links, "jamInPrinter", null);
                Assert.False(hlc.KeyExists);
            }
        }

        [Fact]
        public void ScanButtonOfThePrinterStartsTheScanApplication()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                string log = Path.Combine(a.Printers.Folder.Path, "scan.log");
                Environment.SetEnvironmentVariable("SCAN_APP_LOG", log);
                new ScanToTools().StartScanButtonPressed("USB001", a.Device);
                new ScanToTools().StartScanToButtonPressed("USB001", "Desk \"A\"", "host7", "HOST7", a.Device);
                new ScanToTools().StartScanToButtonPressed("USB001", "Desk B", "host8", "host7", a.Device);
                // The scan button launches /Task 12. The second call's two host values differ only
                // in case, and it launches /Task 13 with the destination's quotes dropped. The
                // third call, whose hosts differ, adds no line.
                Assert.Equal(new[] { "/DevAddr USB001 /Task 12", "/DevAddr USB001 /Task 13 /DevDest Desk A" }, File.ReadAllLines(log));
            }
        }

        [Fact]
        public void PasswordFormOfAnLedmPrinterReturnsTheEnteredPassword()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                using (PasswordForm form = new PasswordForm(a.Device))
                {
                    // Registered before ShowDialog, so the action runs once the modal dialog is
                    // up; OK closes it with DialogResult.OK.
                    WhenShown<PasswordForm>(f =>
                    {
                        Field<TextBox>(f, "passwordTextBox").Text = "secret";
                        Field<Button>(f, "OKButton").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    Assert.Equal("secret", form.Password);
                }
            }
        }
    }
}
