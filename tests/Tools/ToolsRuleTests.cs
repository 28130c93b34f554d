/*
 * Pins down, with xUnit facts, the rules the tools rely on: view parsing and model selection,
 * help-code lookup, status and alert texts, supply page estimates, care-pack offers and policy
 * keys, error log rollover, and text and address checks. Most facts open a ToolsPrinters fixture
 * in a using block and work against its two devices, Pls and Ledm. Several tests rewrite files
 * under DevMgmt before building the processors that read them, so the write must come first. The
 * View subclass and the Config helper expose protected parsing and XML deserialisation to the
 * tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.PLSXML.StaticTree;
using HPAppTools;
using Microsoft.Win32;
using Xunit;
using static Com.HP.HPXML.Mapper.UiElementMapper;

namespace Tests.Tools
{
    /// <summary>
    /// The rules HPAppTools' jobs rest on.
    /// </summary>
    public class ToolsRuleTests
    {
        /// <summary>
        /// Subclasses ViewProcessor only to reach its protected ParseType and GetViewDisplay. The
        /// three display overrides are empty, so nothing is shown during a test.
        /// </summary>
        private class View : ViewProcessor
        {
            public View(ClientDevice device) : base(device, "GuidoView") { }
            protected override void SetDisplayContextDefaults(string name) { }
            protected override void SimpleDisplaySameWindow(string page) { }
            protected override void SimpleDisplayNewWindow(string page) { }
            /// <summary>
            /// Hands type name and text to ParseType. The test shows that lowercase names give
            /// bool, int, short, byte or string, while an unmatched name such as Boolean returns
            /// the text unchanged.
            /// </summary>
            public object Parse(string type, string text) { return ParseType(type, text); }
            /// <summary>
            /// Always passes the view name given to the base constructor, so only the model name
            /// varies between calls.
            /// </summary>
            public UIConfigurationViewDisplay For(UIConfiguration config, string model) { return GetViewDisplay(config, "GuidoView", model); }
        }

        /// <summary>
        /// Deserialises a UIConfiguration from inline XML, so each test states its configuration in
        /// one string.
        /// </summary>
        private static UIConfiguration Config(string xml)
        {
            return (UIConfiguration)new XmlSerializer(typeof(UIConfiguration)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void ViewFilesAreTypedAndPickTheirModelsByCommaList()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                View view = new View(p.Ledm);
                Assert.Equal(new object[] { true, 7, (short)-2, (byte)255, "Blue", "true" },
                    new[] { view.Parse("boolean", "true"), view.Parse("integer", "7"), view.Parse("short", "-2"), view.Parse("byte", "255"), view.Parse("string", "Blue"), view.Parse("Boolean", "true") });
                // The byte range is kept: 256 throws OverflowException rather than wrapping.
                Assert.Throws<OverflowException>(() => view.Parse("byte", "256"));

                // modelName is a comma list with stray spaces around its entries. The second page
                // leaves needDevice out.
                UIConfiguration config = Config("<UIConfiguration><ViewList modelName=' Tintoria A , Tintoria B'><ViewDisplay name='GuidoView' /></ViewList>"
                    + "<PageList><Page name='P'><Content assembly='PrinterApp' needDevice='false'>X</Content></Page><Page name='Q'><Content assembly='PrinterApp'>Y</Content></Page></PageList></UIConfiguration>");
                // The second listed model matches once its spaces are trimmed, while an unlisted
                // model finds no display.
                Assert.NotNull(view.For(config, "Tintoria B"));
                Assert.Null(view.For(config, "Tintoria C"));
                // A ViewList without modelName serves any model.
                Assert.NotNull(view.For(Config("<UIConfiguration><ViewList><ViewDisplay name='GuidoView' /></ViewList></UIConfiguration>"), "Tintoria C"));
                // needDeviceSpecified is true only where the attribute was written, which tells an
                // explicit false apart from an absent one.
                Assert.Equal(new[] { true, false }, config.PageList.Select(page => page.Content.needDeviceSpecified));

                // Builds lookup/products/M under the fixture folder, the layout in which
                // HelpCodeFinder looks for product M's file.
                string root = Path.Combine(p.Folder.Path, "lookup");
                Directory.CreateDirectory(Path.Combine(root, "products", "M"));
                File.WriteAllText(Path.Combine(root, "products", "M", "AlertHelpCodesByModel.xml"),
                    "<AlertHelpCodes><Model name=' Tintoria A, Tintoria B '><Value name='Default'>Help</Value></Model></AlertHelpCodes>");
                // The finder trims model entries too and indexes help text by value name.
                Assert.Equal("Help", new HelpCodeFinder(root, "M", "Tintoria B")["Default"]);
                // Entries match whole model names, so a prefix yields an empty set, as does a
                // product folder that does not exist.
                Assert.Empty(new HelpCodeFinder(root, "M", "Tintoria"));
                Assert.Empty(new HelpCodeFinder(root, "Missing", "Tintoria B"));
            }
        }

        [Fact]
        public void FollowOnCodesAreLeftOutOfTheStatusLines()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                string error;
                // The error string from loading the static tree is not checked.
                Phx tree = (Phx)AppUtilities.GetStaticTreeObject(p.Pls, -1, out error);
                Assert.Equal(new[] { "Door open", "Manual feed", null }, new DeviceStatusProcessor(p.Pls, new short[] { 1011, 1030 }, tree).StatusMessages);
                // The follow-on code -19927 adds no line, so the second slot stays null.
                Assert.Equal(new[] { "Door open", null, null }, new DeviceStatusProcessor(p.Pls, new short[] { 1011, -19927 }, tree).StatusMessages);
                // Zero codes are skipped. With 1011 alone, the second line carries the instruction
                // text instead.
                Assert.Equal(new[] { "Door open", "Close the printer's door.", null }, new DeviceStatusProcessor(p.Pls, new short[] { 0, 1011, 0 }, tree).StatusMessages);
            }
        }

        [Fact]
        public void EveryJamTrayAndCartridgeAlertOfTheLedmPrinterFindsItsTexts()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // Builds one Alert element from an alert id and raw detail XML.
                Func<string, string, string> alert = (id, details) => "<Alert><ProductStatusAlertID>" + id + "</ProductStatusAlertID><Severity>WARNING</Severity><AlertDetails>" + details + "</AlertDetails></Alert>";
                string[] jams = Enum.GetNames(typeof(Com.HP.HPXML.DD.LEDMObjects.ProductStatus.AlertDetailsJamLocation));
                string[] clears = Enum.GetNames(typeof(Com.HP.HPXML.DD.LEDMObjects.ProductStatus.AlertDetailsJamClearAccessLocation));
                // The last entry closes one colour element and opens another, giving one alert
                // with two marker colours.
                string[] colours = { "Black", "Cyan", "Magenta", "Yellow", "Cyan</AlertDetailsMarkerColor><AlertDetailsMarkerColor>Yellow" };
                // One JAM alert per jam location, each paired with a clear-access location by
                // cycling i modulo that list's length; then one LOAD_TRAY alert per input bin;
                // then two alerts per colour entry.
                string table = string.Concat(jams.Select((j, i) => alert("JAM", "<AlertDetailsJamLocation>" + j + "</AlertDetailsJamLocation><AlertDetailsJamClearAccessLocation>" + clears[i % clears.Length] + "</AlertDetailsJamClearAccessLocation>")))
                    + string.Concat(Enum.GetNames(typeof(Com.HP.HPXML.DD.LEDMObjects.ProductStatus.AlertDetailsInputBin)).Select(b => alert("LOAD_TRAY", "<AlertDetailsInputBin>" + b + "</AlertDetailsInputBin>")))
                    + string.Concat(colours.SelectMany(c => new[] { "MARKER_SUPPLY_LOW", "TONER_CARTRIDGE_OUT" }.Select(id => alert(id, "<AlertDetailsMarkerColor>" + c + "</AlertDetailsMarkerColor>"))));
                string status = File.ReadAllText("DevMgmt/ProductStatusDyn.xml");
                // Replaces everything from AlertTable onward in ProductStatusDyn.xml, so this must
                // happen before the mappers are fetched.
                File.WriteAllText("DevMgmt/ProductStatusDyn.xml", status.Substring(0, status.IndexOf("<AlertTable>")) + "<AlertTable>" + table + "</AlertTable></ProductStatusDyn>");

                XmlObjectManager manager = (XmlObjectManager)p.Ledm["XmlObjectManager"];
                DeviceStatusPageElementMapper printer = (DeviceStatusPageElementMapper)manager.GetUiElementMapper("DeviceStatusPageMapper");
                LedmAlertsUiElementMapper alerts = (LedmAlertsUiElementMapper)manager.GetUiElementMapper("AlertsPageMapper");
                // Five colour entries times two ids give the 10; the 7 is the expected number of
                // input-bin alerts.
                Assert.Equal(jams.Length + 7 + 10, printer.AlertTable.Length);
                foreach (AlertTableData entry in printer.AlertTable)
                {
                    StatusAndAlertsProcessor texts = new StatusAndAlertsProcessor(alerts, p.Ledm, entry, printer.StatusMessages);
                    // Any alert or systray text starting with res_ fails, so every entry must
                    // resolve to real text.
                    Assert.DoesNotContain(texts.AlertMessages.Concat(new[] { texts.SystrayMessage }), t => t.StartsWith("res_"));
                }
            }
        }

        [Fact]
        public void PagesRemainingAreRoundedDownToFiftiesAndBoundedAtBothEnds()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // Builds a black supply with the given percent, pages left, capacity and
                // authorization state. A capacity of 0 leaves consumableEstimatedPages unset.
                Func<decimal, int, int, UiConsumablesAuthorizationState, string> pages = (percent, remaining, capacity, state) =>
                {
                    SuppliesStatusData data = new SuppliesStatusData(UiConsumableLabelCodes.Black, state, UiConsumablesMeasuredQuantityState.OK,
                        UiConsumablesBrandOptions.HP, UiConsumableStateAction.none, "", "", DateTime.Today, new byte[] { 1, 2 }, new byte[] { 3, 4 }, "S1", false);
                    data.percentRemaining = percent;
                    data.pagesRemaining = remaining;
                    if (capacity > 0)
                    {
                        data.consumableEstimatedPages = capacity;
                    }
                    return new SuppliesStatusProcessor(p.Ledm, data).getApproximatePagesRemainingString();
                };
                // 950 of 1049 pages is capped at the top band, More than 800.
                Assert.Equal("More than 800", pages(90, 950, 1049, UiConsumablesAuthorizationState.ok));
                // 349 rounds down to the fifty below it, 300.
                Assert.Equal("300", pages(30, 349, 1000, UiConsumablesAuthorizationState.ok));
                Assert.Equal("Fewer than 50", pages(4, 40, 1000, UiConsumablesAuthorizationState.ok));
                // Without a capacity and at 90 percent, no estimate is given yet.
                Assert.Equal("Gathering data **", pages(90, 950, 0, UiConsumablesAuthorizationState.ok));
                // At 1 percent, the lower-bound text shows even without a capacity.
                Assert.Equal("Fewer than 50 pages", pages(1, 1, 0, UiConsumablesAuthorizationState.ok));
                // An unauthorised supply gets an empty string.
                Assert.Equal("", pages(30, 349, 1000, UiConsumablesAuthorizationState.NotAuthorized));
            }
        }

        [Fact]
        public void WarrantyDateComesFromTheServiceIdAndPoliciesFromTheHostsKey()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // Service id 36011: 1990 + 36, day 11 -> born 2026-1-11; notice one year less 30 days on.
                Assert.Equal(-3, new TMCarePackDevice(p.Pls).ProcessDevice());
                DfAPolicyManager pls = new DfAPolicyManager(p.Pls);
                Assert.Equal("2026-12-12", pls.GetDfACarePackDeviceRegStringValue("entWarrantyNotificationDate"));
                // Dates are stored as year-month-day without zero padding.
                Assert.Equal(DateTime.Today.ToString("yyyy-M-d"), pls.GetDfACarePackDeviceRegStringValue("InstallationDate"));
                // An id that is no date (20417: day 417) counts from today.
                File.WriteAllText("DevMgmt/ProductConfigDyn.xml", File.ReadAllText("DevMgmt/ProductConfigDyn.xml").Replace("20105", "20417"));
                new TMCarePackDevice(p.Ledm).ProcessDevice();
                // The expected date is built by hand because the stored form drops zero padding.
                DateTime notice = DateTime.Today.AddYears(1).AddDays(-30);
                Assert.Equal(notice.Year + "-" + notice.Month + "-" + notice.Day, new DfAPolicyManager(p.Ledm).GetDfACarePackDeviceRegStringValue("entWarrantyNotificationDate"));
                // Installed over 30 days ago: the installation offer shows once; the warranty one is not due.
                DfAPolicyManager ledm = new DfAPolicyManager(p.Ledm);
                ledm.SetDfACarePackDeviceRegStringValue("InstallationDate", "2020-1-1");
                ledm.SetDfACarePackDeviceRegStringValue("entWarrantyNotificationDate", "2099-1-1");
                TMCarePackDevice offers = new TMCarePackDevice(p.Ledm);
                Assert.Equal(-6, offers.ProcessDevice());
                // Reads the private _carePackUI field to check which offer was raised.
                Assert.Equal("Extended service offer", ToolsPrinters.Field<HPCarePackPopup>(offers, "_carePackUI").Text);
                // The stored flag records that the install offer has been shown.
                Assert.Equal(1, ledm.GetDfACarePackDeviceRegDWORDValue("installNotificationActedUpon"));
                p.Pls["supportsTMCarePack"] = false;
                Assert.Equal(-9, new TMCarePackDevice(p.Pls).ProcessDevice());

                // Policy values go under a per-host registry key named by the machine's first
                // resolved address, which the read below checks.
                pls.SetDfAPolicyRegStringValue("eSupportURL", "http://support.example/");
                string host = Dns.GetHostAddresses(Dns.GetHostName())[0].ToString();
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Policies\MellaDor\HP-IPG-CSA\" + host))
                {
                    Assert.Equal("http://support.example/", key.GetValue("eSupportURL"));
                }
            }
        }

        [Fact]
        public void FullErrorLogMovesToTheStoreFile()
        {
            using (ToolsPrinters p = new ToolsPrinters())
            {
                // A one-byte limit makes the next write overflow it. The finally restores the
                // limit even if the write throws.
                ErrorLogFile.MaxSize = 1;
                try
                {
                    ErrorLog.WriteEvent("HPAppTools", "01", "Last entry before the move.");
                }
                finally
                {
                    ErrorLogFile.MaxSize = 20000000;
                }
                Assert.False(File.Exists(ToolsPrinters.ErrorLogFile("ErrorLog")));
                Assert.Contains("Last entry before the move.", File.ReadAllText(ToolsPrinters.ErrorLogFile("ErrorLogStore")));
                ErrorLog.WriteEvent("HPAppTools", "01", "First entry after.");
                // The next write starts a fresh ErrorLog without the moved entry.
                Assert.DoesNotContain("Last entry", File.ReadAllText(ToolsPrinters.ErrorLogFile("ErrorLog")));
            }
        }

        [Fact]
        public void FaxNumbersAndTextsAreChecked()
        {
            // With 0, the invalid letter is dropped; with 3, the first three characters are kept,
            // letter included.
            Assert.Equal("(555) 123-4", AppUtilities.GetFilteredFaxNumber("(555) 12a3-4", 0));
            Assert.Equal("12a", AppUtilities.GetFilteredFaxNumber("12ab", 3));
            // Here the invalid letter becomes a space instead of being removed.
            Assert.Equal("12 3", AppUtilities.RemoveCharIfInvalidFaxNumChar("12a3", 10));
            // Digits, spaces, +, parentheses, -, #, *, W, comma and R pass, while x fails.
            Assert.Equal(new[] { false, true }, new[] { AppUtilities.DoesStringHaveInvalidFaxNumChars("+1 (555) 12#*W,R"), AppUtilities.DoesStringHaveInvalidFaxNumChars("555x") });
            Assert.Equal(new[] { true, false }, new[] { AppUtilities.DoesStringContainNonAsciiChars("Caf\u00e9"), AppUtilities.DoesStringContainNonAsciiChars("Cafe") });
            // Returns the index of the first invalid character, 2 for the brace; with none, "abc"
            // gives 4.
            Assert.Equal(new[] { 4, 2 }, new[] { AppUtilities.FindInvalidGeckoChar("abc"), AppUtilities.FindInvalidGeckoChar("ab{") });
        }

        [Fact]
        public void KeyValueFilesSkipLinesWithoutEqualsSignAndKeepTheRestOfTheValue()
        {
            string file = Path.GetTempFileName();
            // Comment, blank and equals-free lines are dropped. A value keeps everything after its
            // first equals sign, including the query's own =.
            File.WriteAllText(file, "# comment\nurl=http://host.example/?a=1\n\nno value\nname=Tintoria\n");
            var values = AppUtilities.ReadKeyValueFile(file);
            File.Delete(file);
            Assert.Equal(new[] { "url=http://host.example/?a=1", "name=Tintoria" }, values.AllKeys.Select(k => k + "=" + values[k]));
        }

        [Fact]
        public void EmailAddressesAndHostNamesAreChecked()
        {
            NetArgValidate check = NetArgValidate.Instance();
            // 0 means valid; each malformed case returns its own negative code, for example -2 for
            // a missing @ and -4 for parentheses.
            Assert.Equal(new[] { 0, 0, -1, -2, -3, -5, -6, -7, -8, -9, -10, -4 },
                new[] { "jane.doe@corp.example", "jane@203.0.113.64", "a@b", "jane.corp.example", ".abc@def.example", "abc.@def.example",
                    "jane@.example", "jane@corp.", "jane@corp", "jane@corp..example", "abc@[123.123]", "abc(x)@def.example" }.Select(check.ValidateEmailAddress));
            // A host name needs a dot. Dotted decimal addresses pass, while a part with a letter
            // or an underscore fails.
            Assert.Equal(new[] { true, true, false, false, false },
                new[] { "mail.corp.example", "203.0.113.43", "mail", "203.0x.113.128", "mail_server.example" }.Select(check.ValidateHostname));
        }
    }
}
