/*
 * Checks the rules the alert jobs rest on, some through the whole module started by AlertsPrinter
 * and some by calling one class with input built by hand. Where a class offers no other way in,
 * private fields and methods are reached by reflection: a reply page is planted, or the list of
 * shown alerts is cleared. Module tests change the printer's documents on disk and use Pump to
 * wait until the state device has caught up.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.HP.App.Alerts;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using OcvService;
using Tests.Tools;
using Xunit;
using static Tests.Tools.ToolsPrinters;

namespace Tests.Alerts
{
    /// <summary>
    /// The rules the alert jobs rest on.
    /// </summary>
    public class AlertsRuleTests
    {
        [Fact]
        public void ConnectionAndEnumerationEventsReachTheStateManager()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                string tree = a.Doc("DiscoveryTree.xml");
                // With the discovery tree moved away, the next enumeration cannot reach the
                // printer, and the state device must report it disconnected.
                File.Move(tree, tree + ".away");
                a.Printers.List.Enumerate();
                Assert.True(Pump(() => !a.Ledm.IsDeviceConnected));
                File.Move(tree + ".away", tree);
                a.Printers.List.Enumerate();
                Assert.True(Pump(() => a.Ledm.IsDeviceConnected));
                string printers = Path.Combine(a.Printers.Folder.Path, "DeviceSimulator.xml");
                // Removing the printer's Device entry from the simulator's list makes enumeration
                // drop it entirely, so the manager no longer holds a state device for USB001.
                File.WriteAllText(printers, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(printers), "<Device friendlyName=\"Tintoria CL20.*?</Device>", "", System.Text.RegularExpressions.RegexOptions.Singleline));
                a.Printers.List.Enumerate();
                Assert.True(Pump(() => a.Manager.GetStateDevice("USB001") == null));
            }
        }

        [Fact]
        public void IgnoreCodesComeFromTheBlocksNamingTheModelAndWithoutThemNoAlertIsMade()
        {
            string root = Path.Combine(Path.GetTempPath(), "ignore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "products", "M"));
            // A Model block's name attribute may list several comma-separated models; StringValue
            // gives a string, and Value with a dataType gives that type.
            File.WriteAllText(Path.Combine(root, "products", "M", "AlertEventIgnoreCodesByModel.xml"),
                "<AlertEventIgnoreCodes><Model name=\"Other, Model One\"><StringValue name=\"a\">inPowerSave</StringValue></Model>"
                + "<Model name=\"Model Two\"><Value name=\"b\" dataType=\"short\">7</Value></Model></AlertEventIgnoreCodes>");
            // Model One matches the second name in the list "Other, Model One".
            Assert.Equal("inPowerSave", new IgnoreCodeFinder(root, "M", "Model One")["a"]);
            // The value is a short, so the expected value must be cast for Equal to match.
            Assert.Equal((short)7, new IgnoreCodeFinder(root, "M", "Model Two")["b"]);
            // Model matches no block, because names are compared whole, not as prefixes or
            // substrings.
            Assert.Empty(new IgnoreCodeFinder(root, "M", "Model"));
            // There is no product folder N under the root, so the result is empty.
            Assert.Empty(new IgnoreCodeFinder(root, "N", "Model One"));
            Directory.Delete(root, true);

            using (AlertsPrinter a = new AlertsPrinter())
            {
                LedmAlertsUiElementMapper mapper = (LedmAlertsUiElementMapper)((XmlObjectManager)a.Device["XmlObjectManager"]).GetUiElementMapper("AlertsPageMapper");
                // With the model's real ignore codes, each of the four alerts in the status
                // document becomes an actual alert.
                Assert.Equal(4, new AlertProcessingTools(mapper, a.Device).ActualAlerts.Count);
                a.Device["BaseModelName"] = "NoSuchModel";
                // A model with no ignore-code block yields no alerts at all.
                Assert.Empty(new AlertProcessingTools(mapper, a.Device).ActualAlerts);
                a.Device["BaseModelName"] = "TintoriaCL20";
            }
        }

        [Fact]
        public void WhichAlertsPopUpDependsOnTheTriggerAndTheWarningAndErrorSettings()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                // Starts each run from nothing: open pop-ups are disposed, and the shown-alerts
                // list is set to null so earlier alerts do not count as already shown. trigger[0]
                // then chooses the event flag or the print flag.
                Func<string[], int> check = trigger =>
                {
                    foreach (Form popup in AlertsPrinter.Popups<LEDMPopupAlert>())
                    {
                        popup.Dispose();
                    }
                    typeof(StateDevice).GetField("_listOfDisplayedAlerts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(a.Ledm, null);
                    a.Ledm.BeginAlertsSequence(false, trigger[0] == "event", trigger[0] == "print", false);
                    return AlertsPrinter.Popups<LEDMPopupAlertCL20>().Length;
                };
                a.Ledm.IsShowAlertsAnytime = false;
                // With alerts not shown at any time, an event shows nothing, while a print job
                // shows all three general pop-ups.
                Assert.Equal(0, check(new[] { "event" }));
                Assert.Equal(3, check(new[] { "print" }));
                a.Ledm.IsShowAlertsAnytime = true;
                a.Ledm.IsSuppliesAlertsWarnings = false;
                // With supply warnings off, an event leaves one pop-up, and it must be visible.
                Assert.Equal(1, check(new[] { "event" }));
                Assert.NotNull(AlertsPrinter.Popups<LEDMPopupAlertCL20>().Single(p => p.Visible));
                a.Ledm.IsSuppliesAlertsWarnings = true;
                a.Ledm.IsSuppliesAlertsErrors = false;
                // With supply errors off and warnings on, two remain, the cyan warning among them.
                Assert.Equal(2, check(new[] { "event" }));
                Assert.NotNull(AlertsPrinter.Popup("The cyan cartridge is low."));
            }
        }

        [Fact]
        public void SupplyAlertsOfOneKindAreMergedIntoOnePopupNamingTheColours()
        {
            // A second MARKER_SUPPLY_LOW alert, so two low-supply alerts of one kind exist.
            string yellow = "<Alert><ProductStatusAlertID>MARKER_SUPPLY_LOW</ProductStatusAlertID><Severity>WARNING</Severity>"
                + "<AlertDetails><AlertDetailsMarkerColor>Yellow</AlertDetailsMarkerColor></AlertDetails></Alert>";
            using (AlertsPrinter a = new AlertsPrinter(p => File.WriteAllText(p.Doc("ProductStatusDyn.xml"),
                File.ReadAllText(p.Doc("ProductStatusDyn.xml")).Replace("</AlertTable>", yellow + "</AlertTable>"))))
            {
                // The two alerts must merge into one pop-up naming both colours, with no separate
                // pop-up for cyan.
                Assert.NotNull(AlertsPrinter.Popup("The cyan and yellow cartridges are low."));
                Assert.Null(AlertsPrinter.Popup("The cyan cartridge is low."));
            }
        }

        [Fact]
        public void SnoozeChoicesAreHoursAndSnoozedAlertsAreKeptAcrossARestart()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                LEDMPopupAlertCL20 cyan = AlertsPrinter.Popup("The cyan cartridge is low.");
                ComboBox choices = Field<ComboBox>(cyan, "SnoozeDropDown");
                // Each index is selected in turn before SnoozeDelayTime is read, so the list pairs
                // indexes 0 to 6 with their delay values.
                Assert.Equal(new[] { -1, 1, 4, 24, 48, 72, 168 }, Enumerable.Range(0, 7).Select(i => { choices.SelectedIndex = i; return cyan.SnoozeDelayTime(); }));
            }
            SnoozedPersistance snoozes = new SnoozedPersistance();
            DateTime when = new DateTime(2030, 1, 2, 3, 4, 5);
            // A packet built by hand: printer, time to show, snooze span, and the alert's table
            // data.
            snoozes.AddAlert("USB001", when, TimeSpan.FromHours(4), new AlertTableData(UiElementMapper.UiProductStatusAlertID.MARKER_SUPPLY_LOW, UiElementMapper.UiAlertSeverity.warning, 9));
            using (new Tests.App.PrinterFolder())
            {
                // A key of its own keeps this round trip apart from the module's
                // SnoozedPersistance object; every field checked must come back equal.
                PersistenceManager.SetObject("SnoozedPersistanceTest", snoozes);
                SnoozedPersistance.SnoozedAlertPacket back = (SnoozedPersistance.SnoozedAlertPacket)((SnoozedPersistance)PersistenceManager.GetObject("SnoozedPersistanceTest")).CollectionOfAlerts[0];
                Assert.Equal(new object[] { "USB001", when, TimeSpan.FromHours(4), UiElementMapper.UiProductStatusAlertID.MARKER_SUPPLY_LOW },
                    new object[] { back.printerID, back.timeToShow, back.timeSpanUntilShow, back.alertTableData.productStatusAlertID });
                // No AlertsPrinter clears the saved folder here, so it is cleared by hand.
                AlertsPrinter.ClearKept();
            }
        }

        [Fact]
        public void VerificationRequestCarriesEachGenuineCartridgeWithItsSerialNumberReversedWhereTheModelSaysSo()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                LedmAlertsUiElementMapper mapper = (LedmAlertsUiElementMapper)((XmlObjectManager)a.Device["XmlObjectManager"]).GetUiElementMapper("AlertsPageMapper");
                string request = new OCVXmlRequest().BuildOCVXmlRequest(new SuppliesStatusArrayProcessor(a.Device, mapper.SuppliesStatus), "Tintoria CL20 Color MFP", "TNT20C0001");
                // Pulls each serial number, in request order, from the elements typed as supply
                // serial numbers.
                string[] serials = System.Text.RegularExpressions.Regex.Matches(request, "type=\"x-laserjet-supplyserialnum\">([0-9A-F]+)<").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToArray();
                // The third cartridge's serial is the second's with its two halves swapped,
                // 00BC614E giving 614E00BC, as the model asks for that cartridge.
                Assert.Equal(new[] { "0012D687", "00BC614E", "614E00BC", "0012D687" }, serials);
                Assert.Contains("HPOCV20NPI:1.0.0/individual", request);
                Assert.Contains(">TNT20C0001<", request);
            }
        }

        [Fact]
        public void VerificationReplyIsReadFromTheResultFieldOfItsPage()
        {
            string request = "<AuthenticationRequest><AuthenticationList>"
                + string.Concat(new[] { "0012D687", "05397FB1", "0007A120", "99" }.Select((s, i) => "<Authentication Id=\"" + (i + 1) + "\"><VerificationData type=\"x-laserjet-supplyserialnum\">" + s + "</VerificationData></Authentication>"))
                + "</AuthenticationList></AuthenticationRequest>";
            // The service answers a form body, OCV_XML=, with the request URL-encoded; the page it
            // returns is the reply to parse.
            string page = new OcvServer(Path.Combine(ToolsPrinters.Bin, "OcvService.cartridges.xml")).Answer("OCV_XML=" + System.Net.WebUtility.UrlEncode(request));
            CheckerSpotRequest reply = new CheckerSpotRequest(request);
            // Planting the page in the private field lets ParseResponse read it without a network
            // call.
            typeof(CheckerSpotRequest).GetField("checkerSpotOffer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(reply, page);
            Assert.True(reply.ParseResponse());
            // Results come back in the order of the request's ids: one each for ids 1, 2 and 3,
            // and UnableAuth again for the serial 99.
            Assert.Equal(new[] { UiElementMapper.OCVAuthenticationStatus.GenuinePriorHP, UiElementMapper.OCVAuthenticationStatus.Counterfeit, UiElementMapper.OCVAuthenticationStatus.UnableAuth, UiElementMapper.OCVAuthenticationStatus.UnableAuth },
                reply.Authentications().Cast<AuthenticationResponse>().Select(r => r.ResultCode).ToArray());
            Assert.Equal(UiElementMapper.OCVAuthenticationStatus.GenuinePriorHP, new AuthenticationResponse("1", "FirstTimeVerifiedGenuineHP").ResultCode);
            // A result text it does not know maps to AlertOcvUnknown.
            Assert.Equal(UiElementMapper.OCVAuthenticationStatus.AlertOcvUnknown, new AuthenticationResponse("1", "Maybe").ResultCode);
            typeof(CheckerSpotRequest).GetField("checkerSpotOffer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(reply, "<html><body>busy</body></html>");
            // A page without the result field makes ParseResponse return false.
            Assert.False(reply.ParseResponse());
        }

        [Fact]
        public void CountryGivesTheLocaleAndRegionOfTheVendorsAddresses()
        {
            // Country codes are accepted in either case: DE and mx both map.
            Assert.Equal(new[] { "de/de/", "emea" }, new[] { new PrivacyPageURLGenerator("DE").getLocale(), new PrivacyPageURLGenerator("DE").getRegion() });
            Assert.Equal(new[] { "mx/es/", "la" }, new[] { new PrivacyPageURLGenerator("mx").getLocale(), new PrivacyPageURLGenerator("mx").getRegion() });
            PrivacyPageURLGenerator unknown = new PrivacyPageURLGenerator("zz");
            // An unknown country falls back to the us/en locale and the North American ordering
            // and privacy addresses.
            Assert.Equal(new[] { "us/en/", "https://www.vendor.example/ordersupplies-na", "https://www.vendor.example/us/en/privacy.html" },
                new[] { unknown.getLocale(), unknown.getSureSupplyYesURL(null), unknown.getPrivacyPolicyURL() });
        }

        [Fact]
        public void HubLinkFollowsThePrintersHubLinkVersion()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                a.Device["hubLinkVersion"] = "2.0";
                // Version 2.0 builds the link on the base given, with the printer's product id.
                Assert.Equal("http://base?page=support&lang=en&cc=US&product=TCL20&client=printerapp", new HubLinkGenerator(a.Device).getHubLink("http://base"));
                a.Device["hubLinkProductID"] = null;
                // Without a product id, version 2.0 falls back to the model's own support page.
                Assert.Equal("https://support.vendor.example/tintoria-cl20", new HubLinkGenerator(a.Device).getHubLink(null));
                a.Device["hubLinkVersion"] = "1.0";
                // Version 1.0 with no base makes no link.
                Assert.Null(new HubLinkGenerator(a.Device).getHubLink(null));
            }
        }

        [Fact]
        public void ScanApplicationGetsTheTaskOfEachScanEventAndTheOtherApplicationsArguments()
        {
            using (AlertsPrinter a = new AlertsPrinter())
            {
                string log = Path.Combine(a.Printers.Folder.Path, "scan.log");
                Environment.SetEnvironmentVariable("SCAN_APP_LOG", log);
                new ScanToTools().InitializeScanTo("USB001", a.Device);
                new ScanToTools().ReSendDestination("USB001", a.Device);
                a.Device["useCUEScanApp"] = true;
                new ScanToTools().StartScanButtonPressed("USB001", a.Device);
                a.Device["scanAppInstallFolderKey"] = null;
                // Without the install folder key, NotifyScanAppTask must report failure.
                Assert.False(new ScanToTools().NotifyScanAppTask(a.Device, "printer-scan", "/Task 11"));
                // The log lines are expected in call order. With useCUEScanApp set, the scan
                // button launches the other application, which takes arguments in its own style.
                Assert.Equal(new[] { "/DevAddr USB001 /Task 14", "/DevAddr USB001 /Task 11", "-nUSB001 -aSCAN -fSCAN_DOCUMENT" }, File.ReadAllLines(log));
            }
        }
    }
}
