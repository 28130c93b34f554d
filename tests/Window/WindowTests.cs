/*
 * Builds the main window the way the host does, over the simulated printers, and checks each of
 * its jobs through private fields and protected handlers reached by reflection. The nested Window
 * owns one ToolsPrinters and one InitFrameworkUI; each test wraps it in using, so open forms are
 * disposed, the module is shut down and the registry keys are cleared after each test. Printer
 * state is changed by editing, moving or deleting files in the copied printer folder and then
 * enumerating again on a worker thread. Modal dialogs are answered by timer callbacks registered
 * with WhenShown before the call that opens them, because that call does not return until the
 * dialog closes.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using BeldaFen;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.Startup;
using Com.HP.FrameworkUI;
using Tests.App;
using Tests.Tools;
using Xunit;
using static Tests.Tools.ToolsPrinters;

namespace Tests.Window
{
    /// <summary>
    /// One test per job of FrameworkUI, the main window made as the host makes it, over the
    /// simulated printers; then the rules those jobs rest on.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// The main window of the printers, opened by its start-up module.
        /// </summary>
        private sealed class Window : IDisposable
        {
            /// <summary>
            /// Field initializers run in declaration order before the constructor body, so the
            /// printers are already enumerated when the UI module is made and initialized below.
            /// </summary>
            public readonly ToolsPrinters Printers = new ToolsPrinters();
            public readonly InitFrameworkUI Ui = new InitFrameworkUI();
            public FrameworkUIForm Form;
            public TreeView Tree;

            /// <summary>
            /// With onlyLedm the PLS device is removed before the UI exists, so the window starts
            /// with a single printer; the first test relies on that to see the default page open.
            /// </summary>
            public Window(bool onlyLedm = false)
            {
                if (onlyLedm)
                {
                    SetPrinters(false);
                }
                // Names the file where the browser stub on PATH appends each page it is asked to
                // open; the supplies and links test reads this file back through Opened.
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", Opened);
                // The offers module is initialized from the shared module table and added to it
                // before the UI module reads the same table.
                TMCarePack offers = new TMCarePack();
                offers.InitializeModule(Printers.Modules);
                Printers.Modules["TMCarePack"] = offers;
                Ui.InitializeModule(Printers.Modules);
                Form = Ui.FrameworkUI;
                // Reaches the tree through two private fields. Field throws a
                // NullReferenceException if either name is missing, because GetField then returns
                // null.
                Tree = Field<TreeView>(Field<DeviceListControl>(Form, "_deviceListControl"), "deviceListTreeView");
                // Lets the messages queued by showing the window run before any test reads the
                // form or the tree.
                Application.DoEvents();
            }

            public string Opened { get { return Path.Combine(Printers.Folder.Path, "opened.log"); } }

            /// <summary>
            /// Lists the PLS printer in DeviceSimulator.xml or not, and enumerates again off this
            /// thread, as the enumeration's timer does.
            /// </summary>
            public void SetPrinters(bool withPls)
            {
                // The file in the copied folder is always rewritten from the untouched stubs copy,
                // so repeated calls never build on each other's edits.
                string file = Path.Combine(Printers.Folder.Path, "DeviceSimulator.xml");
                string xml = File.ReadAllText(Path.Combine(Bin, "..", "stubs", "printer", "DeviceSimulator.xml"));
                // Singleline lets .*? cross line breaks, and the lazy match stops at the first
                // </Device> after the PLS device's opening tag, so only that one element is
                // removed.
                File.WriteAllText(file, withPls ? xml : Regex.Replace(xml, "<Device friendlyName=\"Tintoria 3600 Laser\".*?</Device>", "", RegexOptions.Singleline));
                Enumerate();
            }

            public void Enumerate()
            {
                Thread enumeration = new Thread(Printers.List.Enumerate);
                enumeration.Start();
                // Pump keeps handling the test thread's messages while it waits, for up to 10 s; a
                // plain Join would stop the window's messages for that time. The Assert fails if
                // the thread is still running after that.
                Assert.True(Pump(() => !enumeration.IsAlive));
            }

            /// <summary>
            /// The tree node at a path of texts below "All printers", e.g. "Tintoria 3600 Laser/Printer/Print Modes".
            /// </summary>
            public TreeNode Node(string path)
            {
                // Paths are relative to the root node, so the first segment is a printer name, not
                // "All printers".
                TreeNode node = Tree.Nodes[0];
                foreach (string text in path.Split('/'))
                {
                    // Once a segment matches nothing the node stays null for the remaining
                    // segments, so a missing path returns null instead of throwing; the test that
                    // removes the PLS printer checks exactly that.
                    node = node == null ? null : node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
                }
                return node;
            }

            public UserControl Select(string path)
            {
                // A null path selects the root, which shows the page listing all printers.
                Tree.SelectedNode = path == null ? Tree.Nodes[0] : Node(path);
                // The selection handlers run while messages are pumped, so CurrentUserControl is
                // read only after DoEvents.
                Application.DoEvents();
                return Form.CurrentUserControl;
            }

            public T Control<T>(string name)
            {
                return Field<T>(Form, name);
            }

            public void Dispose()
            {
                // The UI module is shut down first, then the printers: their Dispose closes
                // remaining forms, shuts the enumeration down, disposes the folder and clears the
                // registry keys.
                Ui.ShutDown();
                Printers.Dispose();
            }
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void MainWindowShowsHeaderTreeOfPrintersAndPagesToolbarAndStatusBar()
        {
            using (Window w = new Window())
            {
                Assert.True(w.Form.Visible);
                Assert.Equal("Printer Assistant", w.Control<Label>("lblHPToolboxFX").Text);
                Assert.Equal(new[] { "All printers" }, Texts(w.Tree.Nodes));
                // Sorting descending makes the check independent of enumeration order: '3' sorts
                // before 'C', so the CL20 name comes first.
                Assert.Equal(new[] { "Tintoria CL20 Color MFP", "Tintoria 3600 Laser" }, Texts(w.Tree.Nodes[0].Nodes).OrderByDescending(t => t));
                // The LEDM printer has five pages under Printer, the PLS printer has only Print
                // Modes.
                Assert.Equal(new[] { "Device Status", "Error Log", "Alert Settings", "Password", "Set up alerts" }, Texts(w.Node("Tintoria CL20 Color MFP/Printer").Nodes));
                Assert.Equal(new[] { "Print Modes" }, Texts(w.Node("Tintoria 3600 Laser/Printer").Nodes));
                Assert.Equal(new[] { "Print", "Refresh" }, new[] { w.Control<ToolBarButton>("tlbr_btnPrint").Text, w.Control<ToolBarButton>("tlbr_btnRefresh").Text });
                Assert.True(w.Control<StatusBar>("statusBar").Visible);
            }
            // With one printer its default page opens.
            using (Window w = new Window(true))
            {
                // With one printer, its Device Status page is selected without any click.
                Assert.IsType<CL20DeviceStatusControl>(w.Form.CurrentUserControl);
                Assert.Equal("Device Status", w.Tree.SelectedNode.Text);
            }
        }

        [Fact]
        public void UiArgumentsSelectThePageOfAPrinterAndBringTheWindowForward()
        {
            using (Window w = new Window())
            {
                // Arguments after "/ui:" are key=value pairs naming the device id and the page.
                w.Ui.ModifyRunningOptions(new[] { "/ui:", "device=IP_127.0.0.1", "pageName=PrintModes" });
                Application.DoEvents();
                Assert.IsType<PrintModesControl>(w.Form.CurrentUserControl);
                Assert.Equal("Print Modes", w.Tree.SelectedNode.Text);
                // The column headings end where the media rows begin.
                Assert.Equal(Field<Panel>(w.Form.CurrentUserControl, "panel_MediaType_Content").Top, Field<Panel>(w.Form.CurrentUserControl, "panel_Header").Bottom);
            }
        }

        [Fact]
        public void TreeFollowsPrintersAddedRemovedAndNotAnswering()
        {
            using (Window w = new Window())
            {
                // Removing the PLS printer deletes its node; adding it back recreates it with the
                // image index that the all-printers test pairs with "Connected".
                w.SetPrinters(false);
                Assert.Null(w.Node("Tintoria 3600 Laser"));
                w.SetPrinters(true);
                Assert.Equal(2, w.Node("Tintoria 3600 Laser").ImageIndex);

                string tree = Path.Combine(w.Printers.Folder.Path, "DevMgmt", "DiscoveryTree.xml");
                // Without its discovery file the LEDM printer no longer answers, and 17 is the
                // image index that the summary test pairs with "Not answering".
                File.Move(tree, tree + ".away");
                w.Enumerate();
                Assert.Equal(17, w.Node("Tintoria CL20 Color MFP").ImageIndex);
                File.Move(tree + ".away", tree);
                w.Enumerate();
                Assert.Equal(2, w.Node("Tintoria CL20 Color MFP").ImageIndex);
                // After going away and coming back the printer keeps one node, so the root still
                // has exactly two children.
                Assert.Equal(2, w.Tree.Nodes[0].Nodes.Count);
            }
        }

        [Fact]
        public void SelectingAPageShowsItBehindThePasswordGateAndDeviceErrorsGoToTheErrorManager()
        {
            using (Window w = new Window())
            {
                Assert.IsType<ErrorLogControl>(w.Select("Tintoria CL20 Color MFP/Printer/Error Log"));
                Assert.Equal("Error Log", w.Control<Label>("lblPageTitle").Text);
                Assert.Equal("Tintoria CL20 Color MFP", w.Control<Label>("lblContentTitle").Text);

                // A printer with a password asks for it; a wrong one leaves the page as it was, the
                // right one opens it.
                SetPassword(w, "c2VjcmV0");
                string asked = null;
                // Registered before Select because the password dialog is modal: the tree
                // selection blocks inside it and the timer callback runs from the dialog's message
                // loop. The wrong password leaves the Error Log page in place.
                WhenShown<PasswordForm>(f => { asked = f.Text; f.Password = "wrong"; Field<OOVButton>(f, "OKButton").PerformClick(); });
                Assert.IsType<ErrorLogControl>(w.Select("Tintoria CL20 Color MFP/Printer/Password"));
                Assert.Equal("Tintoria CL20 Color MFP", asked);
                // This callback gives the password that the test expects to be accepted.
                WhenShown<PasswordForm>(f => { f.Password = "secret"; Field<OOVButton>(f, "OKButton").PerformClick(); });
                Assert.IsType<PasswordControl>(w.Select("Tintoria CL20 Color MFP/Printer/Password"));

                // A printer that stops answering: its page's error is shown, and its icon turns.
                string tree = Path.Combine(w.Printers.Folder.Path, "DevMgmt", "DiscoveryTree.xml");
                // Deleting the discovery file makes the next page request fail, so the error goes
                // to a message box.
                File.Delete(tree);
                w.Enumerate();
                string shown = null;
                WhenShown<OOVMessageBox>(f => { shown = AllText(f); f.Close(); });
                // The failed page is not shown, so the Password page stays current.
                Assert.IsType<PasswordControl>(w.Select("Tintoria CL20 Color MFP/Printer/Error Log"));
                Assert.Contains("The printer cannot be reached.", shown);
                Assert.Equal(17, w.Node("Tintoria CL20 Color MFP").ImageIndex);
            }
        }

        /// <summary>
        /// Gives the simulated LEDM printer a password (base64 of its text).
        /// </summary>
        private static void SetPassword(Window w, string base64)
        {
            string security = Path.Combine(w.Printers.Folder.Path, "DevMgmt", "SecurityDyn.xml");
            // Inserts the element before the closing tag; calling this twice would add a second
            // Password element.
            File.WriteAllText(security, File.ReadAllText(security).Replace("</SecurityDyn>", "<Password>" + base64 + "</Password></SecurityDyn>"));
        }

        private static string AllText(Control control)
        {
            // Depth-first: a control's own text, then every descendant's, joined with spaces; used
            // to search dialogs and pages for a phrase.
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(AllText));
        }

        /// <summary>
        /// Counts DisplayHelp calls so the F1 check can tell whether help opened once or twice.
        /// </summary>
        private class HelpPage : UserControl, INeedsHelp
        {
            public int Asked;
            public bool SupportsHelp { get { return true; } }
            public void DisplayHelp() { Asked++; }
        }

        [Fact]
        public void ToolbarPrintAndRefreshReachThePageAndHelpGoesToIt()
        {
            using (Window w = new Window())
            {
                ToolBar toolbar = w.Control<ToolBar>("tlbarDevice");
                ToolBarButton print = w.Control<ToolBarButton>("tlbr_btnPrint");
                ToolBarButton refresh = w.Control<ToolBarButton>("tlbr_btnRefresh");
                ErrorLogControl log = (ErrorLogControl)w.Select("Tintoria CL20 Color MFP/Printer/Error Log");
                Assert.True(print.Enabled && refresh.Enabled);

                string logs = Path.Combine(w.Printers.Folder.Path, "DevMgmt", "ProductLogsDyn.xml");
                // Changing the jam text in the device file shows whether Refresh re-reads the
                // printer rather than redrawing cached data.
                File.WriteAllText(logs, File.ReadAllText(logs).Replace("jam in tray 2", "jam in tray 3"));
                Click(toolbar, refresh);
                Assert.Contains("jam in tray 3", AllText(log));

                bool printing = false;
                // Print opens a modal dialog; the callback closes it so the click returns and the
                // test can go on.
                WhenShown<Form>(f => { printing = true; f.Close(); });
                Click(toolbar, print);
                Assert.True(printing);
                // Once the dialog has gone the window has the keys again, so F1 reaches it.
                Assert.True(w.Form.ContainsFocus);

                HelpPage help = new HelpPage();
                // Replaces the current page by reflection, so help requests reach the counting
                // page instead of a real one.
                typeof(FrameworkUIForm).GetField("_currentDeviceControl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(w.Form, help);
                // F1 in any control of the window; a key that goes on to the control raises
                // HelpRequested there as well (on .NET), and help would open twice.
                KeyEventArgs f1 = new KeyEventArgs(Keys.F1);
                // Mirrors what the framework does for F1: OnKeyDown goes to the form first and,
                // unless the form suppressed the key press, the key goes on and raises
                // HelpRequested too. Asked must end at 1 whichever path handled it.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { f1 });
                if (!f1.SuppressKeyPress)
                {
                    typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { new HelpEventArgs(Point.Empty) });
                }
                Assert.Equal(1, help.Asked);
            }
        }

        private static void Click(ToolBar toolbar, ToolBarButton button)
        {
            // Calling the protected OnButtonClick raises ButtonClick just as a real click does;
            // DoEvents then lets the page finish its work.
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolbar, new object[] { new ToolBarButtonClickEventArgs(button) });
            Application.DoEvents();
        }

        [Fact]
        public void AllPrintersPageListsEachPrinterWithItsStatus()
        {
            using (Window w = new Window())
            {
                // Moving this file away makes the PLS printer stop answering, which the summary
                // row then shows.
                string tree = Path.Combine(w.Printers.Folder.Path, "hp", "device", "product_information.xml");
                File.Move(tree, tree + ".away");
                w.Enumerate();
                // A printer page is opened first, then the root, so the supplies button is checked
                // on the summary after a printer page had shown it.
                w.Select("Tintoria CL20 Color MFP/Printer/Error Log");
                AllPrinterSummary summary = (AllPrinterSummary)w.Select(null);
                ListView list = (ListView)summary.Controls[0];
                // Each row is flattened to its sub-item texts plus its image index, and rows are
                // joined with "; ".
                Assert.Equal("Tintoria 3600 Laser, Tintoria 3600 Laser, IP_127.0.0.1, Not answering, 17; Tintoria CL20 Color MFP, Tintoria CL20 Color MFP, USB001, Connected, 2",
                    string.Join("; ", list.Items.Cast<ListViewItem>().Select(i => string.Join(", ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)) + ", " + i.ImageIndex)));
                Assert.False(w.Control<OOVGrayBGButton>("btnSuppliesOrdering").Visible);

                // Double-clicking a printer opens its default page.
                list.Items[1].Selected = true;
                // Raising the protected OnDoubleClick with the CL20 row selected opens that
                // printer's default page.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                Application.DoEvents();
                Assert.IsType<CL20DeviceStatusControl>(w.Form.CurrentUserControl);
            }
        }

        [Fact]
        public void LogoOpensTheAboutBoxWithTheKnownPrinters()
        {
            using (Window w = new Window())
            {
                string[] listed = null;
                WhenShown<AboutDialog>(d =>
                {
                    // Single throws unless the about box has exactly one ListBox.
                    listed = d.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                    d.Close();
                });
                // The logo click opens the about box modally, so the callback registered above
                // reads the list and closes it before this call returns.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Control<PictureBox>("picHPLogo"), new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "Tintoria 3600 Laser (Tintoria 3600 Laser, IP_127.0.0.1)", "Tintoria CL20 Color MFP (Tintoria CL20 Color MFP, USB001)" }, listed);
            }
        }

        /// <summary>
        /// With tracing on, a double click on the title fires the test errors, then saves the
        /// selected printer's settings to the file chosen and restores them from it.
        /// </summary>
        [Fact]
        public void TitleDoubleClickSavesThePrintersSettingsToAChosenFileAndRestoresThem()
        {
            using (Window w = new Window())
            {
                // The title double click only does its work with tracing on, so tracing is started
                // at level 1 when it is not already enabled.
                if (!Com.HP.App.HPTools.HPDebug.DebugOutput.IsDebugEnabled())
                {
                    Com.HP.App.HPTools.HPDebug.DebugOutput.Start(Path.Combine(w.Printers.Folder.Path, "trace.log"), 1);
                }
                w.Select("Tintoria 3600 Laser/Printer/Print Modes");
                string file = Path.Combine(w.Printers.Folder.Path, "settings.xml"), modes = Path.Combine(w.Printers.Folder.Path, "hp", "device", "print_modes.xml");
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // One timer answers every dialog the double click opens in turn: message boxes and
                // power-cycle dialogs are closed, and file dialogs get the file name and their
                // open or save button.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    {
                        // A file dialog is recognised as a visible form with a private instance
                        // field "owner" holding a FileDialog.
                        FileDialog chooser = f.GetType().GetField("owner", flags) == null ? null : Field<object>(f, "owner") as FileDialog;
                        if (f is OOVMessageBox || f is PowerCycleDialog)
                        {
                            f.Close();
                        }
                        else if (chooser != null)
                        {
                            if (chooser is OpenFileDialog)
                            {
                                // Just before the restore reads the file, the device value is
                                // flipped to 0, so a 1 afterwards can only come from the saved
                                // settings.
                                File.WriteAllText(modes, File.ReadAllText(modes).Replace("<ExtraCleaning>1<", "<ExtraCleaning>0<"));
                            }
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(chooser)).Text = file;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(chooser)).PerformClick();
                        }
                    }
                };
                answer.Start();
                // The whole save and restore sequence runs inside this call, with the timer
                // answering each dialog; the timer is stopped once it returns.
                typeof(Control).GetMethod("OnDoubleClick", flags).Invoke(w.Control<Label>("lblHPToolboxFX"), new object[] { EventArgs.Empty });
                answer.Stop();
                Assert.Contains("<Tree name=\"PrintModes\" conversion=\"key_value\"", File.ReadAllText(file));
                // The restore wrote the saved 1 back over the 0 set while the open dialog was
                // answered.
                Assert.Contains("<ExtraCleaning>1<", File.ReadAllText(modes));
            }
        }

        [Fact]
        public void KeyCombinationsThenAPrinterOpenTheHiddenServiceForms()
        {
            using (Window w = new Window())
            {
                string title = null;
                bool pageShown = false;
                WhenShown<PrintModesHiddenForm>(f => { title = f.Text; pageShown = f.Controls.OfType<PrintModesControl>().Any(); f.Close(); });
                // The key combination only arms the hidden form; selecting a printer afterwards
                // opens it for that printer.
                Press(w, Keys.ShiftKey | Keys.Control | Keys.Alt | Keys.Shift);
                w.Select("Tintoria 3600 Laser");
                Assert.Equal("Print Modes - Tintoria 3600 Laser", title);
                Assert.True(pageShown);

                WhenShown<PrintModesHiddenForm>(f => { title = AllText(f); f.Close(); });
                Press(w, Keys.P | Keys.Control | Keys.Alt | Keys.Shift);
                // On the CL20 printer the hidden print modes form opens with a message in place of
                // the page.
                w.Select("Tintoria CL20 Color MFP");
                Assert.Contains("The hidden print modes are not available for this printer.", title);

                WhenShown<ErrorLogHiddenForm>(f => { title = f.Text; pageShown = AllText(f).Contains("jam in tray 2"); f.Close(); });
                // Control+Alt+E arms the hidden error log, which shows the LEDM printer's log
                // text.
                Press(w, Keys.E | Keys.Control | Keys.Alt);
                w.Select("Tintoria CL20 Color MFP");
                Assert.Equal("Error Log - Tintoria CL20 Color MFP", title);
                Assert.True(pageShown);
                WhenShown<ErrorLogHiddenForm>(f => { title = AllText(f); f.Close(); });
                Press(w, Keys.E | Keys.Control | Keys.Alt);
                // On the PLS printer the hidden error log shows only a message.
                w.Select("Tintoria 3600 Laser");
                Assert.Contains("The hidden error log is not available for this printer.", title);
            }
        }

        private static void Press(Window w, Keys keys)
        {
            // Keys go to the tree's OnKeyDown, not to the form.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Tree, new object[] { new KeyEventArgs(keys) });
        }

        /// <summary>
        /// The program starts xdg-open by name (Mono 6.8's Process.Start of an address or a
        /// document starts nothing), so the browser stand-in records each page opened.
        /// </summary>
        [Fact]
        public void SuppliesButtonAndSupportLinksOpenTheirPagesInTheBrowser()
        {
            using (Window w = new Window())
            {
                w.Select("Tintoria CL20 Color MFP/Printer/Error Log");
                w.Control<OOVGrayBGButton>("btnSuppliesOrdering").PerformClick();
                OtherLinksControl links = w.Control<OtherLinksControl>("_otherLinksControl");
                Follow(links, "lnkProductSupport");
                Follow(links, "lnkRegisterProduct");
                // The opened-pages file is written by separate processes, so the test polls until
                // it holds three lines: the supplies document, the support hub and the
                // registration page.
                Assert.True(Pump(() => File.Exists(w.Opened) && File.ReadAllLines(w.Opened).Length == 3));
                string[] opened = File.ReadAllLines(w.Opened);
                // The supplies button opens a generated local HTML document, which must exist on
                // disk.
                Assert.Contains(opened, o => o.EndsWith(".html") && File.Exists(o));
                Assert.Contains(opened, o => o.StartsWith("http://apps.example/apps/Nav"));
                Assert.Contains("https://register.vendor.example/tintoria-cl20", opened);
            }
        }

        [Fact]
        public void SuppliesButtonAndOtherLinksShowForThePrinterAndOffersOpenTheOffersPopup()
        {
            using (Window w = new Window())
            {
                // On the start page, the all-printers summary, the supplies button is hidden.
                Assert.False(w.Control<OOVGrayBGButton>("btnSuppliesOrdering").Visible);
                w.Select("Tintoria CL20 Color MFP/Printer/Error Log");
                Assert.True(w.Control<OOVGrayBGButton>("btnSuppliesOrdering").Visible);
                // Rows are sorted by name, so only which panels are present is checked, not their
                // order.
                Assert.Equal(new[] { "pnlHPOnlineOffers", "pnlProductSupport", "pnlRegisterProduct" }, Rows(w));
                Assert.StartsWith("http://apps.example/apps/Nav", Field<string>(w.Control<OtherLinksControl>("_otherLinksControl"), "_generalSupportHubUrl"));

                // The PLS printer has no supplies-ordering document: ordering for it ends quietly.
                new Com.HP.App.Alerts.SuppliesOrderingControl(w.Printers.Pls, "post-embed/ordersupplies-na");

                HPCarePackPopup offers = null;
                WhenShown<HPCarePackPopup>(f => offers = f);
                Follow(w.Control<OtherLinksControl>("_otherLinksControl"), "lnkOnlineHPOffers");
                // The popup is not awaited by Follow, so the test pumps until the WhenShown
                // callback has stored it.
                Assert.True(Pump(() => offers != null));
                Assert.Equal("Online offers", Field<Label>(offers, "lblTitle").Text);
            }
        }

        private static string[] Rows(Window w)
        {
            Panel rows = Field<Panel>(w.Control<OtherLinksControl>("_otherLinksControl"), "pnlOtherLinks");
            // Panel names sorted ordinally, so comparisons ignore layout order.
            return rows.Controls.Cast<Control>().Select(c => c.Name).OrderBy(n => n).ToArray();
        }

        private static void Follow(OtherLinksControl links, string name)
        {
            LinkLabel link = Field<LinkLabel>(links, name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        [Fact]
        public void RunningOptionsNeedBothDeviceAndPageAndTakeTheLastOfEach()
        {
            using (Window w = new Window())
            {
                UserControl summary = w.Form.CurrentUserControl;
                w.Ui.ModifyRunningOptions(new[] { "/ui:", "device=USB001" });
                w.Ui.ModifyRunningOptions(new[] { "/ui:", "pageName=ErrorLog" });
                // Options with only a device, only a page, or an unknown device id leave the
                // current page unchanged.
                w.Ui.ModifyRunningOptions(new[] { "/ui:", "device=USB009", "pageName=ErrorLog" });
                Assert.Same(summary, w.Form.CurrentUserControl);
                // The last device and the last page win; the assertion expects the entry with a
                // second '=' to name USB001, and ErrorLog, not Password, is opened.
                w.Ui.ModifyRunningOptions(new[] { "/ui:", "pageName=Password", "device=IP_127.0.0.1", "device=USB001=x", "pageName=ErrorLog" });
                Assert.IsType<ErrorLogControl>(w.Form.CurrentUserControl);
                // The page node sits under the printer's Printer node, so its grandparent is the
                // printer.
                Assert.Equal("Tintoria CL20 Color MFP", w.Tree.SelectedNode.Parent.Parent.Text);
            }
        }

        private class PrintOnly : UserControl, IPrintablePage
        {
            public void PrintPage() { }
        }

        private class RefreshOnly : UserControl, IRefreshable
        {
            public void RefreshSettings() { }
        }

        [Fact]
        public void PasswordGateAndToolbarFollowThePage()
        {
            using (Window w = new Window())
            {
                ViewProcessor view = (ViewProcessor)w.Printers.Ledm["ViewProcessor"];
                // Without a password on the device the gate passes without asking.
                Assert.True(w.Form.IsPasswordValid("USB001", view.GetPage("ErrorLog")));
                SetPassword(w, "c2VjcmV0");
                // The stored preference, keyed by the device id, lets the gate pass without
                // showing the dialog.
                Preferences.SetElement("SWPasswordUSB001", "secret");
                Assert.True(w.Form.IsPasswordValid("USB001", view.GetPage("Password")));
                Preferences.SetElement("SWPasswordUSB001", "");
                WhenShown<PasswordForm>(f => f.DialogResult = DialogResult.OK);
                // With the preference cleared the dialog is answered OK with no password typed,
                // and the gate refuses.
                Assert.False(w.Form.IsPasswordValid("USB001", view.GetPage("Password")));

                ToolBarButton print = w.Control<ToolBarButton>("tlbr_btnPrint");
                ToolBarButton refresh = w.Control<ToolBarButton>("tlbr_btnRefresh");
                MethodInfo toolbar = typeof(FrameworkUIForm).GetMethod("HandleToolBarItems", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (UserControl page in new UserControl[] { new PrintOnly(), new RefreshOnly(), new UserControl() })
                {
                    toolbar.Invoke(w.Form, new object[] { page });
                    // Print is enabled only for an IPrintablePage and Refresh only for an
                    // IRefreshable; a plain control disables both.
                    Assert.Equal(new[] { page is IPrintablePage, page is IRefreshable }, new[] { print.Enabled, refresh.Enabled });
                }
            }
        }

        [Fact]
        public void LinksAndSuppliesButtonFollowPolicyValues()
        {
            using (Window w = new Window())
            {
                OtherLinksControl links = w.Control<OtherLinksControl>("_otherLinksControl");
                // Policy values are written for the LEDM printer and read again when the links are
                // given a device.
                DfAPolicyManager policy = new DfAPolicyManager(w.Printers.Ledm);
                policy.SetDfAPolicyRegStringValue("GeneralSupportHubURL", "http://hub.example/");
                policy.SetDfAPolicyRegStringValue("GeneralSupportHubURLText", "Ask the hub");
                policy.SetDfAPolicyRegStringValue("eSupportURL", "http://support.example/");
                policy.SetDfAPolicyRegStringValue("eSupportURLText", "Support");
                policy.SetDfAPolicyRegStringValue("ShopForSuppliesURLPath", "shop/here");
                links.setCurrentDevice(w.Printers.Ledm);
                Assert.Equal("Ask the hub", Field<LinkLabel>(links, "lnkProductSupport").Text);
                w.Select("Tintoria CL20 Color MFP/Printer/Error Log");
                // The shop path from policy is taken up when a page of the printer is selected.
                Assert.Equal("shop/here", Field<string>(w.Form, "_sfsURLPathValue"));

                // Support off, offers off: only registration is left; the other printer hides that.
                policy.SetDfAPolicyRegDWORDVal("eSupportNotification", 0);
                policy.SetDfACarePackRegDWORDVal("entNotification", 0);
                links.setCurrentDevice(w.Printers.Ledm);
                Assert.Equal(new[] { "pnlRegisterProduct" }, Rows(w));
                policy.SetDfAPolicyRegDWORDVal("eSupportNotification", 1);
                links.setCurrentDevice(w.Printers.Pls);
                // The PLS printer shows support but not registration, and a null device shows
                // registration only.
                Assert.Equal(new[] { "pnlProductSupport" }, Rows(w));
                links.setCurrentDevice(null);
                Assert.Equal(new[] { "pnlRegisterProduct" }, Rows(w));

                // With this value set to 2 the supplies button stays hidden on a page of the
                // printer that showed it before.
                policy.SetDfAPolicyRegDWORDVal("ShopForSuppliesNotification", 2);
                w.Select("Tintoria CL20 Color MFP/Printer/Device Status");
                Assert.False(w.Control<OOVGrayBGButton>("btnSuppliesOrdering").Visible);
            }
        }
    }
}
