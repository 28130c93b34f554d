/*
 * Runs the page rules over the simulated printers that ToolsPrinters opens and disposes for each
 * test. It checks how the combo mappers fill and select, which form bodies the print-modes page
 * and the settings restorer post, how the password page treats bad input and a refused password,
 * and the text shown for cartridge levels. Tests that check posts call Record before opening the
 * page or restorer, so every post body is captured in order while the program's service still
 * answers. Dialogs raised by an action are answered by WhenShown handlers registered before that
 * action runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BeldaFen;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using HPServiceCommunicator;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.PLSXML;
using Tests.Tools;
using Xunit;
using static Tests.Pages.PagesJobTests;
using static Tests.Tools.ToolsPrinters;

namespace Tests.Pages
{
    /// <summary>
    /// The rules the pages rest on: combo filling, changed-only posting, restore of key/value
    /// trees, password checks and the rounding of cartridge levels.
    /// </summary>
    public class PagesRuleTests
    {
        /// <summary>
        /// The program's device service, keeping the body of every post.
        /// </summary>
        private class Recorder : IBeldaFenService
        {
            /// <summary>
            /// Bodies in the order HttpPostRequest received them. Tests clear the list between
            /// steps so each assertion sees only its own posts.
            /// </summary>
            public readonly List<string> Posts = new List<string>();
            /// <summary>
            /// Fetched on every call, not cached, so each request goes to whatever instance the
            /// wrapper returns at that moment.
            /// </summary>
            private static IBeldaFenService Service { get { return BeldaFenServiceWrapper.Instance(); } }

            public bool HttpPostRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
            {
                // Recorded before delegating, so the body is kept whether or not the forwarded
                // post succeeds.
                Posts.Add(request.Body);
                return Service.HttpPostRequest(devGuid, request, ref response);
            }

            public bool HttpGetRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Service.HttpGetRequest(devGuid, request, ref response); }
            public bool HttpMultipleGetRequests(string devGuid, ArrayList requests, ref ArrayList responses) { return Service.HttpMultipleGetRequests(devGuid, requests, ref responses); }
            public bool HttpPutRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Service.HttpPutRequest(devGuid, request, ref response); }
            public bool HttpDeleteRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Service.HttpDeleteRequest(devGuid, request, ref response); }
            /// <summary>
            /// Eventing is not forwarded: the three subscription members report false without
            /// reaching the program's service.
            /// </summary>
            public bool SubscribeToEvents(string devGuid, ServiceCommunicator.EventTypes[] types, ServiceCommunicator.EventingCallBack callBack) { return false; }
            public bool UpdateEventSubscription(string devGuid, ServiceCommunicator.EventTypes[] types, bool remove) { return false; }
            public bool RemoveEventSubscription(string devGuid) { return false; }
        }

        /// <summary>
        /// Stores a manager that sends through a new Recorder under the device's "XmlObjectManager"
        /// key, the same key PlsTests reads the manager from. Each test calls this before it
        /// creates the page or restorer whose posts it checks. The returned recorder is the only
        /// handle to the captured bodies.
        /// </summary>
        private static Recorder Record(ClientDevice pls)
        {
            Recorder recorder = new Recorder();
            pls["XmlObjectManager"] = new PlsdmXmlObjectManager(pls, pls.DevGuid, recorder, true);
            return recorder;
        }

        [Fact]
        public void CombosOfferTheSpecifiedMappedChoicesAndSelectTheValue()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // The mapper takes the view processor's string factory for texts and a
                // DeviceStringMap built for the same printer.
                StringFactory strings = ((ViewProcessor)p.Pls["ViewProcessor"]).StringFactory;
                ComboBoxEnumEntryMapper mapper = new ComboBoxEnumEntryMapper(p.Pls, new DeviceStringMap(p.Pls), strings);
                ComboBox combo = new ComboBox();
                // Normal is left out of the combo even though it has a value of 1, so only Lower
                // and Higher are offered. The current value 2 equals Higher, which becomes the
                // selected item. The returned table maps each shown text back to its value, so
                // Lower gives 0.
                Hashtable values = mapper.ProcessComboBoxList(combo, (sbyte)2, new PrintModeLevelList { Lower = 0, Normal = 1, Higher = 2, LowerSpecified = true, HigherSpecified = true }, false);
                Assert.Equal(new object[] { "Lower", "Higher" }, combo.Items.Cast<object>());
                Assert.Equal("Higher", combo.SelectedItem);
                Assert.Equal((sbyte)0, values["Lower"]);

                // Localized lists take their text from the strings file; no match leaves no selection.
                combo.Items.Clear();
                // The value 5 matches neither Off (0) nor On (1), so no item is selected and
                // SelectedIndex stays -1.
                mapper.ProcessComboBoxList(combo, (sbyte)5, new PrintModeOnOffList { Off = 0, On = 1, OffSpecified = true, OnSpecified = true }, true);
                Assert.Equal(new object[] { "Off", "On" }, combo.Items.Cast<object>());
                Assert.Equal(-1, combo.SelectedIndex);

                combo.Items.Clear();
                // A decimal range from 1 to 4 with no step given yields 1m, 2m, 3m and 4m. The
                // value 3 is the third item, at index 2.
                mapper.ProcessComboBoxRange(combo, (decimal)3, 1, 4);
                Assert.Equal(new object[] { 1m, 2m, 3m, 4m }, combo.Items.Cast<object>());
                Assert.Equal(2, combo.SelectedIndex);
                combo.Items.Clear();
                // With step 3 from min 0 the items are 0, 3, 6 and 9; the next, 12, is over the
                // max of 10, so the list stops there. Because dataType is "integer", the string
                // "6" ends up selecting the int item 6.
                mapper.ProcessComboBoxRange(combo, "6", new Hashtable { { "dataType", "integer" }, { "min", 0 }, { "max", 10 }, { "step", 3 } });
                Assert.Equal(new object[] { 0, 3, 6, 9 }, combo.Items.Cast<object>());
                Assert.Equal(6, combo.SelectedItem);
            }
        }

        /// <summary>
        /// Loading the page selects each row's values, which marks the row changed: Apply posts
        /// every row the printer reports, never one it lacks, then the whole modes.
        /// </summary>
        [Fact]
        public void ApplyPostsTheMarkedMediaRowsThenTheWholeModes()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // Recording starts before the page is shown, so every post the page makes is
                // captured.
                Recorder recorder = Record(p.Pls);
                PrintModesControl page = Show<PrintModesControl>(p.Pls, "PrintModes");
                // Higher is the item that maps to 2, the value asserted for
                // LabelsMediaTypeTransfer in the first post.
                Field<ComboBox>(page, "comboBox_Transfer_Labels").SelectedItem = "Higher";
                // button1 is the page's Apply. This click makes the two posts checked below: the
                // media rows first, then the whole modes.
                Field<OOVButton>(page, "button1").PerformClick();
                string[] keys = recorder.Posts[0].Split('&');
                Assert.Contains("LabelsMediaTypeTransfer=2", keys);
                // Each key is cut at "MediaType" and duplicates are dropped, which lists the
                // posted media rows in order. A missing medium would mean a reported row was not
                // posted, and an extra one would mean a row the printer lacks was posted.
                // Substring throws if a key has no "MediaType", so this line also proves the first
                // post holds nothing but media rows.
                Assert.Equal(new[] { "Plain", "Light", "Heavy", "CardStock", "Labels", "Envelope", "Transparency" }, keys.Select(k => k.Substring(0, k.IndexOf("MediaType"))).Distinct());
                Assert.Contains("LabelsMediaTypeTransfer=2", recorder.Posts[1]);
                Assert.Contains("Tray1Optimize=1", recorder.Posts[1]);
                // The stored modes are checked as well as the request, to show the new value
                // reached the simulated printer.
                Assert.Equal(2, StoredPrintModes().LabelsMediaType.Transfer);
                // What the page wrote reads back as the document a save of the settings stores.
                string error;
                // The settings read back through AppUtilities must have PrintModes as their root
                // element.
                Assert.Equal("PrintModes", AppUtilities.GetDynamicXML(p.Pls, "PrintModes", -1, out error).DocumentElement.LocalName);

                // A refresh fills the optimize lists anew: the next Apply writes what they show.
                page.RefreshSettings();
                Field<ComboBox>(page, "comboBox_Transfer_Labels").SelectedItem = "Normal";
                Field<OOVButton>(page, "button1").PerformClick();
                // The last post is the whole modes. After the refresh, FuserTempOptimize goes out
                // as 0 and is followed directly by Tray1Optimize=1, so the order of the keys is
                // part of this check.
                Assert.Contains("FuserTempOptimize=0&Tray1Optimize=1", recorder.Posts.Last());
            }
        }

        [Fact]
        public void PrintModesOfAPrinterThatDoesNotAnswerKeepTheErrorForTheErrorManager()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // With the product information moved away, the next enumeration finds a printer
                // that does not answer. The page keeps 904, the code ErrorManager logs as an
                // unreachable printer in ToolsJobTests.
                File.Move("hp/device/product_information.xml", "product_information.xml");
                p.List.Enumerate();
                ViewProcessor view = (ViewProcessor)p.Pls["ViewProcessor"];
                // The view is built for the model after the new enumeration, so the page fetched
                // below was created while the printer was unreachable.
                view.InitializeView(p.Pls.ModelName);
                Assert.Equal("904", ((PrintModesControl)view.GetPageObject("PrintModes")).RetrieveError());
            }
        }

        [Fact]
        public void RestorePostsTheIncludedTreesWithStandaloneElementsApart()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                Recorder recorder = Record(p.Pls);
                // The file holds three trees: PrintModes with Tray1Optimize as its standalone
                // element, Info with none, and Skipped marked to stay out of the restore.
                string file = "<DeviceTrees>"
                    + "<Tree name=\"PrintModes\" conversion=\"key_value\" standaloneElement=\"Tray1Optimize\" includeInRestore=\"True\"><PrintModes><BackgroundToner>1</BackgroundToner><Tray1Optimize>0</Tray1Optimize></PrintModes></Tree>"
                    + "<Tree name=\"Info\" conversion=\"key_value\" standaloneElement=\"none\" includeInRestore=\"True\"><Info><Location>Room%201</Location></Info></Tree>"
                    + "<Tree name=\"Skipped\" conversion=\"key_value\" standaloneElement=\"none\" includeInRestore=\"False\"><Skipped><ExtraCleaning>0</ExtraCleaning></Skipped></Tree>"
                    + "</DeviceTrees>";
                // RestoreTrees returns 0 here. The refused file at the end of this test returns 1.
                Assert.Equal(0, new DeviceSettingsRestorer(p.Pls, "").RestoreTrees(new MemoryStream(Encoding.UTF8.GetBytes(file))));
                // The elements that are not standalone, from every included tree, go out joined in
                // one post. The standalone element then gets a post of its own. Skipped's
                // ExtraCleaning appears in neither post, and Room%201 is posted exactly as the
                // file gives it.
                Assert.Equal(new[] { "BackgroundToner=1&Location=Room%201", "Tray1Optimize=0" }, recorder.Posts);
                PrintModes stored = StoredPrintModes();
                // ExtraCleaning still reads 1 because its tree was excluded and nothing posted it.
                Assert.Equal(new[] { 1, 0, 1 }, new int[] { stored.BackgroundToner, stored.Tray1Optimize, stored.ExtraCleaning });

                // The standalone element of a tree left out of the restore gets no value; the rest is posted.
                recorder.Posts.Clear();
                // Any OOVMessageBox shown during the next restore is closed, so RestoreTrees can
                // return.
                WhenShown<OOVMessageBox>(box => box.Close());
                file = "<DeviceTrees>"
                    + "<Tree name=\"Info\" conversion=\"key_value\" standaloneElement=\"none\" includeInRestore=\"True\"><Info><Location>Room%201</Location></Info></Tree>"
                    + "<Tree name=\"Skipped\" conversion=\"key_value\" standaloneElement=\"ExtraCleaning\" includeInRestore=\"False\"><Skipped><ExtraCleaning>0</ExtraCleaning></Skipped></Tree>"
                    + "</DeviceTrees>";
                Assert.Equal(0, new DeviceSettingsRestorer(p.Pls, "").RestoreTrees(new MemoryStream(Encoding.UTF8.GetBytes(file))));
                // Only Location is posted. ExtraCleaning gets no separate post of its own, even
                // though it is now the standalone element.
                Assert.Equal(new[] { "Location=Room%201" }, recorder.Posts);

                // A file without trees is refused before anything is posted.
                recorder.Posts.Clear();
                WhenShown<OOVMessageBox>(box => box.Close());
                // An empty DeviceTrees root gives return code 1.
                Assert.Equal(1, new DeviceSettingsRestorer(p.Pls, "").RestoreTrees(new MemoryStream(Encoding.UTF8.GetBytes("<DeviceTrees/>"))));
                Assert.Empty(recorder.Posts);
            }
        }

        [Fact]
        public void PasswordPageRefusesMismatchesAndNonAsciiAndRetriesAWrongPassword()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // The password page runs on the other simulated printer, p.Ledm.
                PasswordControl page = Show<PasswordControl>(p.Ledm, "Password");
                TextBox password = Field<TextBox>(page, "txtBoxPassword"), confirm = Field<TextBox>(page, "txtBoxPasswordConfirm");
                OOVButton apply = Field<OOVButton>(page, "btnApply");
                string said = null;
                // Two bad entries are tried in turn: texts that differ, and matching texts that
                // contain a non-ASCII character. Each must be refused with its own message and
                // must leave Apply disabled.
                foreach (string[] entry in new[] { new[] { "one", "two" }, new[] { "pässe", "pässe" } })
                {
                    password.Text = entry[0];
                    confirm.Text = entry[1];
                    // The handler is registered again before each click, capturing the message
                    // text and then closing the box.
                    WhenShown<OOVMessageBox>(box => { said = box.lblMessage.Text; box.Close(); });
                    apply.PerformClick();
                    Assert.Equal(entry[0] == "one" ? "The two passwords do not match." : "The password is not valid.", said);
                    Assert.False(apply.Enabled);
                }
                // Neither refused entry wrote a Password element into the simulated security tree.
                Assert.DoesNotContain("<Password>", File.ReadAllText("DevMgmt/SecurityDyn.xml"));

                // A stored password is added to the security tree, so the next Apply must first
                // ask for the current one.
                File.WriteAllText("DevMgmt/SecurityDyn.xml", File.ReadAllText("DevMgmt/SecurityDyn.xml").Replace("</SecurityDyn>", "<Password>b2xk</Password></SecurityDyn>"));
                password.Text = confirm.Text = "new";
                // A wrong password is refused and asked again; Cancel gives up and keeps the edit.
                int prompts = 0;
                // Declared before it is assigned so the lambda can refer to itself and register
                // again for the prompt that follows a refusal.
                Action<BeldaFen.PasswordForm> answer = null;
                answer = prompt =>
                {
                    // On the first prompt the handler queues one handler for the refusal message
                    // and one for the prompt shown again, then submits a wrong password. The
                    // second prompt is cancelled, so prompts ends at 2.
                    if (++prompts == 1)
                    {
                        WhenShown<OOVMessageBox>(box => { said = box.lblMessage.Text; box.Close(); });
                        WhenShown(answer);
                        prompt.Password = "wrong";
                        Field<OOVButton>(prompt, "OKButton").PerformClick();
                    }
                    else
                    {
                        Field<OOVButton>(prompt, "btnCancel").PerformClick();
                    }
                };
                WhenShown(answer);
                apply.PerformClick();
                Assert.Equal(2, prompts);
                Assert.Equal("The password is not valid.", said);
                // After Cancel the stored password is unchanged and Apply is still enabled, so the
                // new text can still be applied.
                Assert.Contains("<Password>b2xk</Password>", File.ReadAllText("DevMgmt/SecurityDyn.xml"));
                Assert.True(apply.Enabled);
            }
        }

        [Fact]
        public void CartridgeLevelsAreShownInStepsOfTen()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                CL20DeviceStatusControl page = Show<CL20DeviceStatusControl>(p.Ledm, "DeviceStatus");
                // The method is not public, so it is reached through reflection and invoked on the
                // shown page.
                MethodInfo level = typeof(CL20DeviceStatusControl).GetMethod("GetPLRSupplyPercentRemaining", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only the black label code matters here; the other arguments are defaults or
                // empty. Before percentRemaining is set, the method returns an empty string.
                SuppliesStatusData supply = new SuppliesStatusData(UiElementMapper.UiConsumableLabelCodes.black, default(UiElementMapper.UiConsumablesAuthorizationState),
                    default(UiElementMapper.UiConsumablesMeasuredQuantityState), default(UiElementMapper.UiConsumablesBrandOptions), default(UiElementMapper.UiConsumableStateAction),
                    "", "", DateTime.MinValue, new byte[] { 1, 2 }, new byte[] { 3, 4 }, "", false);
                Assert.Equal("", level.Invoke(page, new object[] { supply }));
                // The percentages are pairs that sit on either side of each boundary. 0 gives
                // "--%". 1 and 8 are under 10, but 9 already shows 10%. 17 shows 10% while 18
                // shows 20%. 62 shows 60% and 63 shows 70%. 90 shows 90% and 91 shows 100%.
                string[] shown = new[] { 0, 1, 8, 9, 17, 18, 62, 63, 72, 73, 90, 91, 100 }.Select(percent =>
                {
                    supply.percentRemaining = percent;
                    return (string)level.Invoke(page, new object[] { supply });
                }).ToArray();
                Assert.Equal(new[] { "--%", "Less than 10% left", "Less than 10% left", "10% left", "10% left", "20% left", "60% left", "70% left", "70% left", "80% left", "90% left", "100% left", "100% left" }, shown);
            }
        }
    }
}
