/*
 * Exercises one job of the tools assembly per test, mostly over the two simulated printers that
 * ToolsPrinters opens, Ledm and Pls. The jobs covered are the view file and page creation, status
 * and supply texts, polling switches, the offers popup and its metrics, registry-kept policy
 * values, data served to another process over IPC, error logging and message boxes, help lookups,
 * AppUtilities reads and writes, and dialog and control painting. UI tests answer modal dialogs
 * through WhenShown handlers registered before the action, and wait for asynchronous results with
 * Pump. Switch records the polling callbacks the master switch makes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.Startup;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.PLSXML;
using Com.HP.HPXML.PLSXML.StaticTree;
using Microsoft.Win32;
using Tests.App;
using Xunit;
using static Tests.Tools.ToolsPrinters;

namespace Tests.Tools
{
    /// <summary>
    /// One test per job of HPAppTools, over the simulated printers.
    /// </summary>
    public class ToolsJobTests
    {
        /// <summary>
        /// Records each callback as "&lt;device&gt; on" or "&lt;device&gt; off".
        /// </summary>
        private class Switch : IMasterSwitch
        {
            public readonly List<string> Calls = new List<string>();
            public void MasterSwitchCallBack(object sender, DevicePollingEventArgs e)
            {
                // The lock serializes adds from callbacks that may arrive on different threads.
                lock (Calls) Calls.Add(e.DeviceRef + (e.PollingState ? " on" : " off"));
            }
        }

        [Fact]
        public void ViewFileGivesEachPrinterItsTreeAndPages()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                ViewProcessor view = (ViewProcessor)p.Ledm["ViewProcessor"];
                // The Ledm printer's view processor is a GuidoViewProcessor.
                Assert.IsType<GuidoViewProcessor>(view);
                Assert.True(view.InitializeView(p.Ledm.ModelName));
                // Initializing the view a second time for the same model returns false.
                Assert.False(view.InitializeView(p.Ledm.ModelName));
                TreeNode root = view.NavigationItems;
                // The root node carries the model name, image index 2 and the device reference as
                // its tag.
                Assert.Equal(new object[] { "Tintoria CL20 Color MFP", 2, "USB001" }, new object[] { root.Text, root.ImageIndex, root.Tag });
                // The pages stand under their category, which opens its first page.
                TreeNode category = root.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(new object[] { "Printer", "DeviceStatus" }, new object[] { category.Text, ((PageType)category.Tag).name });
                Assert.Equal(new[] { "Device Status", "Error Log", "Alert Settings", "Password", "Set up alerts" }, category.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The tag of the password page names the form class that asks for the password,
                // the same PasswordForm the password test answers.
                Assert.Equal("BeldaFen.PasswordForm", ((PageType)category.Nodes[3].Tag).PasswordPage.Value);
                Assert.Equal("DeviceStatus", view.GetPage("DefaultPage").Content.pageName);
                Assert.Equal(true, view.ValueList["SupportsHelp"]);
                Assert.Equal((sbyte)1, view.GetPageInformation("ErrorLog", "StandardDisplay")["Position"]);

                // A page is made by reflection, with the constructor its flags ask for.
                PageType page = view.GetPage("ErrorLog");
                // Putting another class name into the page content makes GetPageObject build that
                // class. PowerCycleDialog is built with needDevice as loaded; PrintHeader is built
                // once needDevice is set to false.
                page.Content.Value = "Com.HP.App.HPAppTools.PowerCycleDialog";
                // The dialog is a Form created just for the test, so it is disposed here.
                using (Form dialog = (Form)view.GetPageObject("ErrorLog"))
                {
                    Assert.Equal("Restart the printer", dialog.Text);
                }
                page.Content.Value = "Com.HP.App.HPAppTools.PrintHeader";
                page.Content.needDevice = false;
                Assert.IsType<PrintHeader>(view.GetPageObject("ErrorLog"));

                ViewProcessor pls = (ViewProcessor)p.Pls["ViewProcessor"];
                pls.InitializeView(p.Pls.ModelName);
                Assert.Equal("Print Modes", pls.NavigationItems.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                // The Pls view gets a single Print Modes page and sets
                // HideProductRegistrationLink.
                Assert.Equal(true, pls.ValueList["HideProductRegistrationLink"]);
            }
        }

        [Fact]
        public void StatusAndSuppliesTextsComeFromThePrintersData()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                XmlObjectManager manager = (XmlObjectManager)p.Ledm["XmlObjectManager"];
                DeviceStatusPageElementMapper status = (DeviceStatusPageElementMapper)manager.GetUiElementMapper("DeviceStatusPageMapper");
                // The first status message is the open-door text from the printer's alert table.
                Assert.Equal("A door is open or blocked.", new StatusAndAlertsProcessor(p.Ledm, status.AlertTable, status.StatusMessages, true).DeviceStatusMessages[0]);

                LedmAlertsUiElementMapper alerts = (LedmAlertsUiElementMapper)manager.GetUiElementMapper("AlertsPageMapper");
                // Single throws unless exactly one alert has this ID, so the table must hold one
                // supply-low alert.
                AlertTableData low = status.AlertTable.Single(a => a.productStatusAlertID == UiElementMapper.UiProductStatusAlertID.MarkerSupplyLow);
                StatusAndAlertsProcessor alert = new StatusAndAlertsProcessor(alerts, p.Ledm, low, status.StatusMessages);
                Assert.Equal(new[] { "The cyan cartridge is low.", "Cartridge low", "Supplies", "cartridges.png" },
                    new[] { alert.AlertMessages[0], alert.SystrayMessage, alert.HelpLinkCode, alert.DynamicPicture });
                Assert.Equal("The cartridge is low. Order a new one; this one still prints.", alert.DetailConditionBody);
                // A low supply offers the order and offers links but not the fraud link.
                Assert.True(alert.OrderSuppliesLink && alert.SuppliesOffersLink && !alert.FraudLink);
                AlertTableData door = status.AlertTable.Single(a => a.productStatusAlertID == UiElementMapper.UiProductStatusAlertID.closeDoorOrCover);
                Assert.Equal("A door is open or blocked.", new StatusAndAlertsProcessor(alerts, p.Ledm, door, status.StatusMessages).AlertMessages[0]);

                SuppliesStatusArrayProcessor supplies = new SuppliesStatusArrayProcessor(p.Ledm, status.SuppliesStatus);
                // Levels come out as words and page counts as number strings.
                Assert.Equal(new[] { "OK", "Low", "1850", "200" },
                    new[] { supplies.BlackSupplyLevelString, supplies.CyanSupplyLevelString, supplies.BlackApproximatePagesRemainingString, supplies.CyanApproximatePagesRemainingString });
                Assert.Equal("Cyan cartridge", new SuppliesStatusProcessor(p.Ledm, status.SuppliesStatus[1]).getCartridgeTitleString());

                string error;
                Phx tree = (Phx)AppUtilities.GetStaticTreeObject(p.Pls, -1, out error);
                AlertTreeSupplyStatus supply = (AlertTreeSupplyStatus)AppUtilities.GetDynamicObject(p.Pls, "AlertTreeSupplyStatus", -1, out error);
                // Code 1100 gives the black order warning, the pages line from the supply tree,
                // and null as the third message.
                DeviceStatusProcessor order = new DeviceStatusProcessor(p.Pls, new short[] { 1100 }, tree, true, supply);
                Assert.Equal(new[] { "Order black cartridge", "Approximate pages remaining: 2400", null }, order.StatusMessages);
                Assert.Equal("SupplyWarning", order.SeverityString);
                Assert.True(order.OrderSuppliesLink);
                // Code 1020 gives the empty-tray texts, the error severity, a help code and a
                // picture.
                DeviceStatusProcessor tray = new DeviceStatusProcessor(p.Pls, new short[] { 1020 }, tree, true, supply);
                Assert.Equal(new[] { "Tray 1 is empty", "Load paper in tray 1.", "PrinterError", "LoadPaper", "tray1_empty.png" },
                    new[] { tray.StatusMessages[0], tray.StatusMessages[1], tray.SeverityString, tray.HelpLinkCode, tray.DynamicPicture });
            }
        }

        [Fact]
        public void PollingCommandsTurnThePrintersPollingOff()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                DevicePollingMasterSwitchManager master = new DevicePollingMasterSwitchManager();
                master.InitializeModule(p.Modules);
                Switch client = new Switch();
                master.Register("USB001", client);
                // Read before any command runs: USB001 polls and the other printer does not.
                bool[] polling = { master.IsPollingTurnedOn("USB001"), master.IsPollingTurnedOn("IP_127.0.0.1") };
                // Three commands are sent: one for a single device, one for an unknown device with
                // /s, and one for all devices.
                master.ModifyRunningOptions(new[] { "/polling:off", "USB001" });
                master.ModifyRunningOptions(new[] { "/polling:off", "USB009", "/s" });
                master.ModifyRunningOptions(new[] { "/polling:off", "all" });

                Assert.Equal(new[] { true, false }, polling);
                // Sorted so the check does not depend on callback order. USB009 produces no call,
                // and "all" reaches both printers, so USB001 appears twice.
                Assert.Equal(new[] { "IP_127.0.0.1 off", "USB001 off", "USB001 off" }, client.Calls.OrderBy(c => c));
            }
        }

        [Fact]
        public void OffersPopupPagesTheTestModeOffersAndPostsMetricsOnCancel()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                string metrics = Path.Combine(p.Folder.Path, "hpcsat.log");
                // The metrics file is named through the HPCSAT_LOG variable, which the assertions
                // below read.
                Environment.SetEnvironmentVariable("HPCSAT_LOG", metrics);
                TMCarePack care = new TMCarePack();
                care.InitializeModule(p.Modules);
                // One entry is made for each of the two printers.
                Assert.Equal(2, care.Count);
                // The options name the device and the offer categories for which offers are looked
                // up.
                care.ModifyRunningOptions(new[] { "/tmcp:DevAddr=USB001", "OfferCategory=Application:Supply" });
                HPCarePackPopup popup = Field<HPCarePackPopup>(care["USB001"], "_carePackUI");
                Label title = Field<Label>(popup, "lblTitle");
                Label count = Field<Label>(popup, "lblOfferCount");
                Assert.Equal("Online offers", title.Text);

                Field<OOVButton>(popup, "btnOK").PerformClick();
                // Pump waits until the offers have loaded and the counter reads "Offer 1 of 2".
                Assert.True(Pump(() => count.Text == "Offer 1 of 2"));
                Assert.Equal("Extended service", title.Text);
                Assert.Equal("Read about extended service", Field<LinkLabel>(popup, "lnkWebOffer").Text);
                Field<OOVButton>(popup, "btnNextOffer").PerformClick();
                Assert.Equal(new[] { "Toner subscription", "Offer 2 of 2" }, new[] { title.Text, count.Text });
                // The description must end above the bottom spacer, so the long second offer still
                // fits its layout.
                Assert.True(Field<Label>(popup, "lblDescription").Bottom <= Field<Panel>(popup, "pnlBottomSpacer").Top);
                // On the last offer Next is disabled, and btnLastOffer steps back to the previous
                // offer.
                Assert.False(Field<OOVButton>(popup, "btnNextOffer").Enabled);
                Field<OOVButton>(popup, "btnLastOffer").PerformClick();
                Assert.Equal("Extended service", title.Text);

                Field<OOVButton>(popup, "btnCancel").PerformClick();
                string posted = File.ReadAllText(metrics);
                // Cancel writes the metrics line, which names the first offer and today's date
                // followed by a time part.
                Assert.StartsWith("metrics TNT-EXT-1", posted);
                Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd") + "T", posted);

                // The printer without test mode asks the offers service, which finds none.
                care.FindOffers("IP_127.0.0.1", "all");
                popup = Field<HPCarePackPopup>(care["IP_127.0.0.1"], "_carePackUI");
                Field<OOVButton>(popup, "btnOK").PerformClick();
                Assert.True(Pump(() => Field<Label>(popup, "lblDescription").Text == "No offers are available now."));
                Assert.Contains("request <", File.ReadAllText(metrics));
            }
        }

        [Fact]
        public void PolicyAndCarePackValuesAreKeptInTheRegistry()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                DfAPolicyManager policy = new DfAPolicyManager(p.Ledm);
                policy.SetDfAPolicyRegDWORDVal("ShopForSuppliesNotification", 1);
                policy.SetDfAPolicyRegStringValue("ShopForSuppliesURL", "http://supplies.example/");
                // A DWORD written through the policy manager reads back as written.
                Assert.Equal(1, policy.GetDfAPolicyRegDWORDValue("ShopForSuppliesNotification"));
                // A manager made without a device reads the same value, so policy values are not
                // kept per device.
                Assert.Equal("http://supplies.example/", new DfAPolicyManager().GetDfAPolicyRegStringValue("ShopForSuppliesURL"));
                // A DWORD that was never written reads as -1.
                Assert.Equal(-1, policy.GetDfAPolicyRegDWORDValue("eSupportNotification"));

                // Care pack values go under a subkey named after the device reference, which the
                // direct registry read confirms.
                policy.SetDfACarePackDeviceRegStringValue("InstallationDate", "2024-2-29");
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\MellaDor\PrinterApp\DfA\USB001"))
                {
                    Assert.Equal("2024-2-29", key.GetValue("InstallationDate"));
                }
                Assert.Equal("2024-2-29", policy.GetDfACarePackDeviceRegStringValue("InstallationDate"));
                // The Pls printer has its own subkey, so this value reads null there.
                Assert.Null(new DfAPolicyManager(p.Pls).GetDfACarePackDeviceRegStringValue("InstallationDate"));
                Assert.Equal("5d0c1f7e-3b2a-4c55-9e61-7a0e2b4c9d13", DfAPolicyManager.ApplicationInstanceID);

                // Offers are off while the administrator says so.
                TMCarePack care = new TMCarePack();
                Assert.True(care.EnableNotifications());
                // Setting entNotification to 0 makes EnableNotifications return false.
                policy.SetDfACarePackRegDWORDVal("entNotification", 0);
                Assert.False(care.EnableNotifications());
            }
        }

        [Fact]
        public void ExternalApplicationsGetAPrintersDataOverIpc()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                ApplicationDataRetriever retriever = new ApplicationDataRetriever();
                retriever.InitializeModule(p.Modules);

                // GetObject returns a proxy to the object the retriever publishes. Fields set
                // through the proxy pick the device and data type, and GetRequestedData fills
                // Data.
                ExternalApplicationData client = (ExternalApplicationData)Activator.GetObject(typeof(ExternalApplicationData), "ipc://KPipe/ExternalApplicationPipe");
                Assert.True(RemotingServices.IsTransparentProxy(client));
                client.DeviceReference = "USB001";
                client.DataType = "DeviceModel";
                client.GetRequestedData();
                Assert.Equal("Tintoria CL20 Color MFP", client.Data);
                Assert.Null(client.LastError);
                // The retriever is shut down before the printers are disposed.
                retriever.ShutDown();
            }
        }

        [Fact]
        public void ErrorsAreWrittenToTheLogAndShownByTheErrorManager()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                string log = ErrorLogFile("ErrorLog");
                // The code logged is the source name followed by "01", and the argument fills {0}.
                ErrorLog.WriteEvent("HPAppTools", "01", "Polling off for {0}.", "USB001");
                Assert.Contains("Error Code:HPAppTools01" + Environment.NewLine + "Description: Polling off for USB001.", File.ReadAllText(log));

                // A numeric code is logged with its text: 904 becomes Operational904 with the
                // unreachable-printer description.
                ErrorManager.LogError(904, "Tintoria");
                Assert.Contains("Error Code: Operational904" + Environment.NewLine + "Description: The printer cannot be reached.", File.ReadAllText(log));

                string shown = null;
                WhenShown<OOVMessageBox>(box => { shown = box.Text + ": " + box.lblMessage.Text; box.Close(); });
                ErrorManager.ShowAndLogError(404, "Tintoria CL20 Color MFP");
                // The box title is the model name. The message is the code's text, a blank line,
                // then the advice.
                Assert.Equal("Tintoria CL20 Color MFP: The printer does not offer this information." + "\r\n\r\n" + "Try again later.", shown);
            }
        }

        [Fact]
        public void MessageBoxAnswersWithTheButtonChosen()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // In a YesNo box, the button named btnOkCancelCancel answers No.
                WhenShown<OOVMessageBox>(box => Field<OOVButton>(box, "btnOkCancelCancel").PerformClick());
                Assert.Equal(DialogResult.No, OOVMessageBox.Show("Alerts", "Turn alerts off?", OOVMessageBoxButtons.YesNo, OOVMessageBoxImageType.Confirmation));
                string[] texts = null;
                WhenShown<OOVMessageBox>(box =>
                {
                    texts = new[] { Field<OOVButton>(box, "btnOk").Text, box.lblMessage.Text };
                    Field<OOVButton>(box, "btnOk").PerformClick();
                });
                Assert.Equal(DialogResult.OK, OOVMessageBox.Show("Alerts", "Done.", OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Failure));
                Assert.Equal(new[] { "OK", "Done." }, texts);
            }
        }

        [Fact]
        public void HelpDocumentsAndTopicsComeFromTheDocumentationLists()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                DocumentationList docs = new DocumentationList(p.Ledm);
                // Documents are looked up in the product's documentation folder under Bin, and the
                // returned paths end with the directory separator.
                string folder = Path.Combine(Bin, "products", "TintoriaCL20", "documentation") + Path.DirectorySeparatorChar;
                Assert.Equal(folder + "userguide.html", docs.GetDocumentFileName());
                Assert.Equal(folder + "supplies.html", docs.GetSuppliesDocumentFileName());
                // Topic links come back as strings, and a topic missing from the list gives null.
                Assert.Equal(new[] { "5", "1", null }, new[] { docs.GetTopicLink("SetupAlerts"), docs.GetTopicLink("Supplies"), docs.GetTopicLink("Scanning") });
                Assert.True(File.Exists(docs.GetReadmeFileName()));
                // The Pls printer's list has no SetupAlerts topic.
                Assert.Null(new DocumentationList(p.Pls).GetTopicLink("SetupAlerts"));
                Assert.EndsWith("programhelp.html", new DocumentationList().GetFrameworkDocumentFileName());
            }
        }

        [Fact]
        public void PerModelLookupsAnswerForTheirModel()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                string root = (string)Preferences.GetValue("RootDirectory");
                HelpCodeFinder help = new HelpCodeFinder(root, "TintoriaCL20", p.Ledm.ModelName);
                // A listed key maps to its help code; "Default" is looked up like any other key.
                Assert.Equal(new[] { "LoadPaper", "Troubleshooting" }, new[] { help["LOAD_TRAY"], help["Default"] });
                // A finder built for a model that the product's file does not cover is empty.
                Assert.Empty(new HelpCodeFinder(root, "TintoriaCL20", "Tintoria 3600 Laser"));
                OcvVerificationTypeFinder ocv = new OcvVerificationTypeFinder(root, "TintoriaCL20", p.Ledm.ModelName);
                // The verification type is a string for the plain code, while the SSN codes give
                // true or false.
                Assert.Equal(new object[] { "x-cartridge-serial", true, false }, new[] { ocv["CODE_4"], ocv["CODE_4SSN"], ocv["CODE_2SSN"] });
                AlertLinksNeededFinder links = new AlertLinksNeededFinder(root, "Tintoria3600", p.Pls.ModelName);
                Assert.True(links.OrderSuppliesTable.ContainsKey("DevStatusOrderCyan"));
                // A product with no offers table gives null, not an empty table.
                Assert.Null(links.SuppliesOffersTable);
            }
        }

        [Fact]
        public void PlsPrintersAreReadAndSetThroughAppUtilities()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                string error;
                Assert.Equal("TNT36L0001", ((ProductInformation)AppUtilities.GetDynamicObject(p.Pls, "ProductInformation", -1, out error)).ProductSerialNumber);
                Assert.Contains("<ProductName>", AppUtilities.GetDynamicXML(p.Pls, "ProductInformation", -1, out error).OuterXml);
                PrintModes modes = (PrintModes)AppUtilities.GetDynamicObject(p.Pls, "PrintModes", -1, out error);
                modes.BackgroundToner = 1;
                // SetDynamicXMLElements posts the whole object and returns true. The change is
                // then read back.
                Assert.True(AppUtilities.SetDynamicXMLElements(p.Pls, modes, -1, out error));
                Assert.Equal(1, ((PrintModes)AppUtilities.GetDynamicObject(p.Pls, "PrintModes", -1, out error)).BackgroundToner);
                // SetDynamicElements posts the form text unchanged, and set_config.html holds
                // exactly that text.
                AppUtilities.SetDynamicElements(p.Pls, "RestoreExtendedPrintModes=1", -1, out error);
                Assert.Equal("RestoreExtendedPrintModes=1", File.ReadAllText("hp/device/set_config.html"));
                Assert.Null(error);

                Assert.Equal("res_devStatus_doorOpen", new DeviceStringMap(p.Pls)["DevStatusDoorOpen_1"]);
                Phx tree = (Phx)AppUtilities.GetStaticTreeObject(p.Pls, -1, out error);
                EnumEntryMapper mapper = new EnumEntryMapper(((ViewProcessor)p.Pls["ViewProcessor"]).StringFactory, new DeviceStringMap(p.Pls));
                // Code 1011 with the suffix "_1" yields "Door open", the door-open status covered
                // by the string map entry checked above.
                Assert.Equal("Door open", mapper.GetDeviceStatusSupportType((short)1011, tree.DeviceStatusSupport, "_1"));
            }
        }

        [Fact]
        public void DialogsShowTheirTexts()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                PowerCycleDialog power = new PowerCycleDialog(p.Ledm);
                // After the delay, OK turns from disabled to enabled, and Pump waits for that
                // change.
                power.SetDelayTime(100);
                power.Show();
                OOVButton ok = Field<OOVButton>(power, "btnOK");
                Assert.False(ok.Enabled);
                Assert.True(Pump(() => ok.Enabled));
                Assert.Contains("Turn the printer off", Field<Label>(power, "lblDialogLabel").Text);

                DfAPleaseWait wait = new DfAPleaseWait { Message = "Looking" };
                wait.Show();
                // The wait dialog shows the message it was given and has a progress image.
                Assert.Equal("Looking", Field<Label>(wait, "lblPleaseWait").Text);
                Assert.NotNull(Field<PictureBox>(wait, "picProgress").Image);

                ExternalWebForm web = new ExternalWebForm("http://support.example/", "Support");
                web.Show();
                Assert.Equal("http://support.example/", Field<AxSHDocVw.AxWebBrowser>(web, "_axWebBrowser").LocationURL);

                ViewPrivacyDataPopup data = new ViewPrivacyDataPopup { Device = p.Ledm };
                data.Show();
                // The privacy text names the model, and it must end above the bottom spacer.
                Assert.StartsWith("To look for offers the program sends: the model (Tintoria CL20 Color MFP)", Field<Label>(data, "lblDescription").Text);
                Assert.True(Field<Label>(data, "lblDescription").Bottom <= Field<Panel>(data, "pnlBottomSpacer").Top);

                SimpleDialog simple = new SimpleDialog { _dialogTitle = "Log", _dialogText = "Text", _buttonText = "Close" };
                WhenShown<SimpleDialog>(d => d.Close());
                // ShowDialog blocks until the dialog closes, so the closing handler is registered
                // first.
                simple.ShowDialog();
                Assert.Equal("Close", Field<OOVButton>(simple, "btnOK").Text);
                // Constructed and disposed only to show that neither step throws.
                new SetLocalization().Dispose();
            }
        }

        [Fact]
        public void ControlsPaintAndLayOut()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            using (Form form = new Form())
            {
                OOVButton button = new OOVButton { Text = "OK", Size = new System.Drawing.Size(86, 21) };
                OOVGrayBGButton gray = new OOVGrayBGButton { Size = new System.Drawing.Size(86, 21) };
                form.Controls.Add(button);
                form.Controls.Add(gray);
                form.Show();
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(86, 21))
                {
                    button.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, 86, 21));
                    // The pixel near the top-left corner must have one of the two accepted red
                    // values.
                    Assert.Contains(shot.GetPixel(2, 2).R, new[] { 0x50, 0x30 });
                }

                MainPanel panel = new MainPanel();
                Label wide = new Label { Text = "A rather wide label for the panel" };
                panel.Controls.Add(wide);
                panel.RegisterSubControl(wide);
                panel.AlignSubControls();
                // Registering and aligning the label adds no control, so the panel keeps the label
                // plus the one it already holds.
                Assert.Equal(2, panel.Controls.Count);

                // A 500 by 1000 area cut into 500 by 300 tiles gives four tiles. The fourth starts
                // at 900, three tile heights down, and covers the last 100 rows.
                ArrayList tiles = TileFactory.CreateTiles(new System.Drawing.Size(500, 1000), new System.Drawing.Size(500, 300));
                Assert.Equal(new System.Drawing.Point(0, 900), ((Tile)tiles[3]).Offset);
                Assert.Equal(4, tiles.Count);
            }
        }
    }
}
