/*
 * Drives the application's UI pages over the simulated printers of ToolsPrinters. Each page is
 * built through the device's ViewProcessor and hosted in a shown form, and private controls are
 * reached by reflection through Field. Tests edit the stub documents on disk and check that the
 * page, or the file the page writes, reflects the change. Modal dialogs are answered by timer
 * callbacks registered with WhenShown or WhenOpen before the call that opens the dialog, because
 * those callbacks only run while that dialog's message loop pumps. Several steps depend on
 * relative paths such as hp/device and DevMgmt.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeldaFen;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML;
using Com.HP.HPXML.PLSXML;
using Tests.Tools;
using TMGDevelopment.Windows.Forms;
using Xunit;
using static Tests.Tools.ToolsPrinters;

namespace Tests.Pages
{
    /// <summary>
    /// One test per job of BeldaFen, over the simulated printers, with each page made as
    /// the main window makes it.
    /// </summary>
    public class PagesJobTests
    {
        /// <summary>
        /// The page the view file names, made by the printer's view processor and shown in a form.
        /// </summary>
        public static T Show<T>(ClientDevice device, string page) where T : Control
        {
            // The view processor is looked up by key on the device, the same way the other
            // per-device objects are.
            ViewProcessor view = (ViewProcessor)device["ViewProcessor"];
            // The view is set up for this device's model before any page is requested.
            view.InitializeView(device.ModelName);
            // If the page returned is not a T, the cast throws, so the type argument must match
            // the page the view file defines.
            T control = (T)view.GetPageObject(page);
            // The page is docked in a visible form and messages are pumped once, so its controls
            // exist and are laid out before the test reads them.
            Form form = new Form { Width = 900, Height = 760 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// Hands the next form whose class has the name to the action once it is shown.
        /// </summary>
        public static void WhenOpen(string className, Action<Form> action)
        {
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, so it
            // can reach a dialog that is shown modally afterwards.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Forms are matched by class name rather than type, so dialogs whose type is not
                // referenced here can still be answered.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == className && f.Visible);
                if (form != null)
                {
                    // The timer is stopped before the action runs, so the action fires only once.
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Reads back what Apply wrote, deserialized the same way the print-modes document is
        /// shaped.
        /// </summary>
        public static PrintModes StoredPrintModes()
        {
            using (Stream stream = File.OpenRead("hp/device/print_modes.xml"))
            {
                return (PrintModes)new System.Xml.Serialization.XmlSerializer(typeof(PrintModes)).Deserialize(stream);
            }
        }

        [Fact]
        public void PrintModesPageShowsAppliesRestoresRefreshesPrintsAndAsksBeforeLeaving()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // A heavy envelope setting without its list of values shows no row; the belt contact option has one.
                File.WriteAllText("hp/device/print_modes.xml", File.ReadAllText("hp/device/print_modes.xml").Replace("</PrintModes>",
                    "<HeavyEnvelopeMediaType><Fusing>1</Fusing></HeavyEnvelopeMediaType><BeltContactOptimize>0</BeltContactOptimize><BeltContactOptimizeList><Normal>0</Normal><Alternate>1</Alternate></BeltContactOptimizeList></PrintModes>"));
                // The stub's added elements have already been written to disk by this point, so
                // the page is built from the edited document.
                PrintModesControl page = Show<PrintModesControl>(p.Pls, "PrintModes");
                ComboBox lightFusing = Field<ComboBox>(page, "comboBox_Fusing_Light");
                // The light-media fusing combo offers three levels, and a selected index maps to
                // the stored value.
                Assert.Equal(new[] { "Lower", "Normal", "Higher" }, lightFusing.Items.Cast<object>());
                // These are the initial display texts. The tray shows Alternate because the stub
                // stores Tray1Optimize as 1.
                Assert.Equal(new[] { "Lower", "On", "Off", "Alternate" }, new[] { "comboBox_Fusing_Light", "comboBox_Discharge_Cardstock", "comboBox_BackgroundToner", "comboBox_Tray_1" }.Select(n => Field<ComboBox>(page, n).Text));
                // A setting with no value list leaves its panel out of the layout, so the panel
                // has no parent.
                Assert.Null(Field<Panel>(page, "panel_MediaType_Bond").Parent);
                OOVButton apply = Field<OOVButton>(page, "button1");
                // Apply stays disabled until a value is edited.
                Assert.False(apply.Enabled);

                // An edit enables Apply, and leaving asks first; No keeps the page.
                lightFusing.SelectedItem = "Higher";
                Field<ComboBox>(page, "comboBox_BackgroundToner").SelectedIndex = 1;
                Assert.True(apply.Enabled);
                // This is registered before SwitchToNextPage because that call shows the message
                // box modally. Clicking Cancel answers No, so the page is kept and the call
                // returns false.
                WhenShown<OOVMessageBox>(box => Field<OOVButton>(box, "btnOkCancelCancel").PerformClick());
                Assert.False(page.SwitchToNextPage());

                // Apply writes the edits to the printer's print-modes document.
                apply.PerformClick();
                PrintModes stored = StoredPrintModes();
                // Higher is item 2 of Lower, Normal and Higher, so Fusing is stored as 2.
                // Background toner was set to index 1. Tray 1 was not touched and stays 1.
                Assert.Equal(new[] { 2, 1, 1 }, new int[] { stored.LightMediaType.Fusing, stored.BackgroundToner, stored.Tray1Optimize });
                Assert.False(apply.Enabled);
                // With nothing pending, leaving the page needs no prompt.
                Assert.True(page.SwitchToNextPage());
                Field<ComboBox>(page, "comboBox_Registration").SelectedIndex = 0;
                Assert.True(apply.Enabled);

                Field<CheckBox>(page, "checkBox_Restore_Modes").Checked = true;
                apply.PerformClick();
                // When the restore box is ticked, Apply sends exactly this form value to the
                // printer's configuration page.
                Assert.Equal("RestoreExtendedPrintModes=1", File.ReadAllText("hp/device/set_config.html"));

                File.WriteAllText("hp/device/print_modes.xml", File.ReadAllText("hp/device/print_modes.xml").Replace("<Tray1Optimize>1<", "<Tray1Optimize>0<"));
                // Refresh rereads the edited stub: Tray1Optimize 0 shows as Normal, and the
                // pending registration edit is discarded, which disables Apply.
                page.RefreshSettings();
                Assert.Equal("Normal", Field<ComboBox>(page, "comboBox_Tray_1").Text);
                // The belt contact combo takes its items from the BeltContactOptimizeList added at
                // the start.
                Assert.Equal(new[] { "Normal", "Alternate" }, Field<ComboBox>(page, "comboBox_Belt_Contact").Items.Cast<object>());
                Assert.False(apply.Enabled);
                Assert.Null(page.RetrieveError());

                // Print: the print dialog, then the page's panel under a "Print Modes" header (this
                // machine has no printer, which the page only traces).
                WhenOpen("DialogForm", dialog => dialog.DialogResult = DialogResult.OK);
                page.PrintPage();
                // The page's main panel becomes the body of the print form, under a titled header.
                PrintForm print = Field<PrintForm>(page, "printForm");
                Assert.Same(Field<Panel>(page, "mainPanel"), print.BodyContainer);
                Assert.Equal("Print Modes", Field<Label>(print.HeaderContainer, "lblTitle").Text);

                // Help opens the printer's help document at its print-modes topic.
                Assert.True(page.SupportsHelp);
                string help = Path.Combine(p.Folder.Path, "help.log");
                Environment.SetEnvironmentVariable("HELP_VIEWER_LOG", help);
                page.DisplayHelp();
                // The viewer runs outside the test's message loop, so the test waits up to 10
                // seconds for the file to appear.
                Assert.True(Pump(() => File.Exists(help)));
                // The file's text must end with the page's topic suffix.
                Assert.EndsWith("::/5", File.ReadAllText(help).Trim());
            }
        }

        [Fact]
        public void DeviceStatusPageShowsStatusPictureAndFourCartridges()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // The LEDM device status page takes its product name and status line from the
                // printer's documents.
                CL20DeviceStatusControl page = Show<CL20DeviceStatusControl>(p.Ledm, "DeviceStatus");
                Assert.Equal(new[] { "Tintoria CL20 Color MFP", "A door is open or blocked." },
                    new[] { "label_productName", "label_statusLine00" }.Select(n => Field<Label>(page, n).Text));
                // The printer picture is checked by its size.
                Assert.Equal(new Size(100, 90), Field<PictureBox>(page, "pictureBox_printerImage").Image.Size);
                // Each colour's label shows the level from the consumables document as a
                // percentage left.
                Assert.Equal(new[] { "80% left", "10% left", "70% left", "40% left" },
                    new[] { "Black", "Cyan", "Magenta", "Yellow" }.Select(c => Field<Label>(page, "label_cartridgeLevel" + c).Text));
                // The part number text is wrapped in the Unicode left-to-right embedding and
                // pop-directional-formatting marks.
                Assert.Equal("\u202aTC20K (TC20K-01)\u202c", Field<Label>(page, "label_cartridgePartNumberBlack").Text);
                SuppliesGasGageControl black = Field<SuppliesGasGageControl>(page, "suppliesGasGageControl_Black");
                Assert.Equal(Color.Black, black.label_cartridgeLevelIndicator.BackColor);
                Assert.Equal("Levels are approximate.", Field<Label>(page, "label_suppliesSummaryNote01").Text);

                // This changes the black level from 80 to 5.
                File.WriteAllText("DevMgmt/ConsumableConfigDyn.xml", File.ReadAllText("DevMgmt/ConsumableConfigDyn.xml").Replace(">80<", ">5<"));
                page.RefreshSettings();
                // A level of 5 falls below 10, so the black label switches to the low-level
                // wording.
                Assert.Equal("Less than 10% left", Field<Label>(page, "label_cartridgeLevelBlack").Text);
                Assert.Null(page.RetrieveError());
            }
        }

        [Fact]
        public void ErrorLogPageShowsThePrintersLog()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                ErrorLogControl page = Show<ErrorLogControl>(p.Ledm, "ErrorLog");
                // The log text box shows the printer's product log and cannot be edited.
                TextBox log = Field<TextBox>(page, "textBox_ErrorLogData");
                Assert.Contains("jam in tray 2", log.Text);
                Assert.True(log.ReadOnly);
                File.WriteAllText("DevMgmt/ProductLogsDyn.xml", File.ReadAllText("DevMgmt/ProductLogsDyn.xml").Replace("jam in tray 2", "fuser error"));
                // Refresh rereads the log document, so the replaced entry shows up.
                page.RefreshSettings();
                Assert.Contains("fuser error", log.Text);
            }
        }

        [Fact]
        public void PasswordPageSetsThePasswordAndClearsItAfterThePrompt()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                PasswordControl page = Show<PasswordControl>(p.Ledm, "Password");
                XmlObjectManager manager = (XmlObjectManager)p.Ledm["XmlObjectManager"];
                Field<TextBox>(page, "txtBoxPassword").Text = "secret";
                Field<TextBox>(page, "txtBoxPasswordConfirm").Text = "secret";
                // The password is stored in the security document in encoded form, and the object
                // manager keeps it in plain text for later requests.
                Field<OOVButton>(page, "btnApply").PerformClick();
                Assert.Contains("<Password>c2VjcmV0</Password>", File.ReadAllText("DevMgmt/SecurityDyn.xml"));
                Assert.Equal("secret", manager.Password);

                // Another session: the printer answers 401 until the prompt gives the password.
                manager.Password = null;
                Field<TextBox>(page, "txtBoxPassword").Text = "";
                Field<TextBox>(page, "txtBoxPasswordConfirm").Text = "";
                // Both handlers are registered before Apply: the message box is answered OK first,
                // then the password prompt is filled and confirmed.
                WhenShown<OOVMessageBox>(box => Field<OOVButton>(box, "btnOkCancelOk").PerformClick());
                WhenShown<BeldaFen.PasswordForm>(prompt =>
                {
                    prompt.Password = "secret";
                    Field<OOVButton>(prompt, "OKButton").PerformClick();
                });
                // Applying empty fields clears the printer's password once the prompt has supplied
                // the current one.
                Field<OOVButton>(page, "btnApply").PerformClick();
                // An empty element can be written as a self-closing tag, so both forms are
                // normalised before the check.
                Assert.Contains("<Password></Password>", File.ReadAllText("DevMgmt/SecurityDyn.xml").Replace("<Password />", "<Password></Password>"));
                // The manager now holds the empty password that was applied.
                Assert.Equal("", manager.Password);
            }
        }

        [Fact]
        public void PasswordPromptNamesTheContactAndHandsBackThePassword()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // The prompt built for the LEDM device shows the contact from the printer's
                // configuration.
                using (BeldaFen.PasswordForm prompt = new BeldaFen.PasswordForm(p.Ledm))
                {
                    Assert.Equal("Ask Sam Porter for the password.", Field<Label>(prompt, "lblContactInfo").Text);
                    // The prompt has no password until it is confirmed.
                    Assert.Null(prompt.Password);
                    WhenShown<BeldaFen.PasswordForm>(f =>
                    {
                        Field<TextBox>(f, "passwordTextBox").Text = "pw";
                        Field<OOVButton>(f, "OKButton").PerformClick();
                    });
                    // ShowDialog blocks, and the handler registered above fills and confirms the
                    // prompt from inside its loop.
                    Assert.Equal(DialogResult.OK, prompt.ShowDialog());
                    Assert.Equal("pw", prompt.Password);
                }
            }
        }

        /// <summary>
        /// Saves the printer's settings to a file through the progress dialog, changes the printer,
        /// and restores the file.
        /// </summary>
        private static string SaveChangeRestore(ClientDevice device, string document, string from, string to)
        {
            // A full path is used because the progress dialog receives both the stream and the
            // file name.
            string file = Path.GetFullPath("settings.xml");
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                // The SAVE dialog is modal and writes the device's settings into the stream before
                // it returns.
                new SaveRestoreProgress(device, stream, file, SaveRestoreType.SAVE).ShowDialog();
            }
            File.WriteAllText(document, File.ReadAllText(document).Replace(from, to));
            // This confirms the printer document really changed before the restore.
            Assert.Contains(to, File.ReadAllText(document));
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // The RESTORE dialog reads the same file back and writes its values to the
                // printer.
                new SaveRestoreProgress(device, stream, file, SaveRestoreType.RESTORE).ShowDialog();
            }
            // After the restore, the original value is back in the printer document.
            Assert.Contains(from, File.ReadAllText(document));
            return File.ReadAllText(file);
        }

        [Fact]
        public void SettingsSavedToAFileAreRestoredOnBothPrinters()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // Extra cleaning is flipped from 1 to 0 and must come back as 1.
                string pls = SaveChangeRestore(p.Pls, "hp/device/print_modes.xml", "<ExtraCleaning>1<", "<ExtraCleaning>0<");
                // The PLS save stores PrintModes as a key-value tree, and that tree does not
                // include PlainMediaType.
                Assert.Contains("<Tree name=\"PrintModes\" conversion=\"key_value\"", pls);
                Assert.DoesNotContain("PlainMediaType", pls);

                string ledm = SaveChangeRestore(p.Ledm, "DevMgmt/ProductConfigDyn.xml", "<ContactPerson>Sam Porter<", "<ContactPerson>Nobody<");
                // The LEDM save stores the product configuration tree, and that tree does not
                // include SerialNumber.
                Assert.Contains("<Tree name=\"hpLedmProductConfigDyn\" assembly=\"LEDMXMLObjects\"", ledm);
                Assert.DoesNotContain("SerialNumber", ledm);

                // A tree the printer does not send is the save's error, not an empty tree.
                File.Delete("hp/device/print_modes.xml");
                // Saving a tree the printer no longer serves leaves the HTTP status as the store's
                // last error.
                StoreSettingsToHost store = new StoreSettingsToHost(p.Pls);
                store.Save(new MemoryStream());
                Assert.Equal("404", store.getLastError());
                File.Delete("DevMgmt/ProductConfigDyn.xml");
                StoreLEDMSettingsToHost ledmStore = new StoreLEDMSettingsToHost(p.Ledm);
                ledmStore.Save(new MemoryStream());
                Assert.Equal("404", ledmStore.getLastError());
            }
        }

        [Fact]
        public void HelpersMapValuesFillCombosLookUpModelsAndWait()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                StringFactory strings = ((ViewProcessor)p.Pls["ViewProcessor"]).StringFactory;
                BooleanMapper booleans = new BooleanMapper(strings);
                // One mapper turns booleans, or an sbyte 0, into the wording of the chosen format.
                Assert.Equal(new[] { "On", "Disabled", "Set" },
                    new[] { booleans.MapBooleanValue(true, BooleanFormat.OffOn), booleans.MapBooleanValue((sbyte)0, BooleanFormat.DisabledEnabled), booleans.MapBooleanValue(true, BooleanFormat.NotspecSet) });

                ComboBox combo = new ComboBox();
                ComboBoxEnumEntryMapper mapper = new ComboBoxEnumEntryMapper(p.Pls, new DeviceStringMap(p.Pls), strings);
                // The combo is filled with the format's two words in Off, On order, and true
                // selects index 1.
                mapper.ProcessComboBoxBoolean(combo, true, BooleanFormat.OffOn);
                Assert.Equal(new object[] { "Off", "On" }, combo.Items.Cast<object>());
                Assert.Equal(1, combo.SelectedIndex);

                File.WriteAllText("models.xml", "<SettingsByModel><Model name=\"Tintoria CL20 Color MFP\"><DeviceStatusIconGIFFileName>cl20.gif</DeviceStatusIconGIFFileName></Model></SettingsByModel>");
                string icon = null;
                // The lookup returns true and fills icon through the ref argument when the model
                // and key are both found.
                Assert.True(new SettingsByModel(Path.GetFullPath("models.xml")).lookup(p.Ledm.ModelName, "DeviceStatusIconGIFFileName", ref icon));
                Assert.Equal("cl20.gif", icon);
                // An unknown model returns false.
                Assert.False(new SettingsByModel(Path.GetFullPath("models.xml")).lookup("Other", "DeviceStatusIconGIFFileName", ref icon));

                // The Waiting dialog fetches the named object from the printer while it is shown,
                // and it is read once the dialog closes.
                using (Waiting waiting = new Waiting(p.Pls, "PrintModes", null))
                {
                    waiting.ShowDialog();
                    // ExtraCleaning 1 is the stub's stored value, which the earlier restore put
                    // back in the on-disk document.
                    Assert.Equal(1, ((PrintModes)waiting.DynamicObject).ExtraCleaning);
                    Assert.Null(waiting.LastError);
                }

                // A status line replaces the captions until a value is set again.
                SuppliesInformationDataControl details = new SuppliesInformationDataControl { Text_SerialNumber = "Serial number", Text_dyn_SerialNumber = "TC20K0101" };
                // Setting a status clears the serial-number caption and shows the status line
                // instead.
                details.Text_Status = "No cartridge";
                Assert.Equal(new[] { "", "No cartridge" }, new[] { "label_SerialNumber", "label_ApproximatePagesRemaining_Status" }.Select(n => Field<Label>(details, n).Text));
                // Setting a value again puts the caption back.
                details.Text_dyn_SupplyLevel = "80%";
                Assert.Equal("Serial number", Field<Label>(details, "label_SerialNumber").Text);
            }
        }
    }
}
