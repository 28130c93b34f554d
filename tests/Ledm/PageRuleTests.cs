/*
 * Tests the page mappers and the Wi-Fi interface against the printer that LedmPrinter provides,
 * whose state the tests read and change through files such as IoMgmt/IoConfigDyn.xml. Each test
 * builds its mappers either through PageMapperTests.Map or through a LedmXmlObjectManager wired to
 * RecordingService. RecordingService logs every request as one string and can answer a chosen
 * address with a chosen code before it passes calls on to the shared device service. The tests
 * check ranges read from the capabilities, string-map translation in both directions, the IPv6
 * settings class picked for each address-table version, the requests that phone-book edits
 * produce, and Wi-Fi retries and writes.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Com.HP.App.HPToolkit;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.DDWifi;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.DD.LEDMObjects.IOMgmt;
using Com.HP.HPXML.Mapper;
using HPServiceCommunicator;
using Xunit;
using Ui = Com.HP.HPXML.Mapper.UiElementMapper;

namespace Tests.Ledm
{
    /// <summary>
    /// The rules the page mappers and the Wi-Fi interface rest on.
    /// </summary>
    public class PageRuleTests
    {
        /// <summary>
        /// The program's device service, recording each request ("METHOD url body") and answering
        /// a chosen address with a chosen code a number of times first.
        /// </summary>
        private class RecordingService : IBeldaFenService
        {
            /// <summary>
            /// Every request lands here in arrival order, GETs included, as "METHOD url body";
            /// tests filter by prefix or take the last entry.
            /// </summary>
            public readonly ArrayList Requests = new ArrayList();
            /// <summary>
            /// Only an exact match on request.Url is intercepted, so a RecordingService left with
            /// no Url just records and forwards.
            /// </summary>
            public string Url;
            /// <summary>
            /// Counts down once per intercepted request: with Times = 2 the first two matching
            /// requests get Code and the third reaches the device.
            /// </summary>
            public int Times;
            public DeviceResponse.ResponseCodeEnum Code;

            /// <summary>
            /// Records first, then either fakes the answer or forwards to the same verb on
            /// BeldaFenServiceWrapper.Instance(); any method string other than GET, POST or PUT is
            /// forwarded as a DELETE.
            /// </summary>
            private bool Send(string method, string devGuid, DeviceRequest request, ref DeviceResponse response)
            {
                Requests.Add(method + " " + request.Url + " " + request.Body);
                // Because of the && short-circuit, Times is decremented only for matching URLs;
                // once it reaches 0 the post-decrement keeps it falling below zero, but "> 0"
                // stays false, so later requests pass through.
                if (request.Url == Url && Times-- > 0)
                {
                    // A faked response carries only the code and no body, and true is returned so
                    // the caller treats the request as sent.
                    response = new DeviceResponse { ResponseCode = Code };
                    return true;
                }
                IBeldaFenService device = BeldaFenServiceWrapper.Instance();
                return method == "GET" ? device.HttpGetRequest(devGuid, request, ref response)
                    : method == "POST" ? device.HttpPostRequest(devGuid, request, ref response)
                    : method == "PUT" ? device.HttpPutRequest(devGuid, request, ref response)
                    : device.HttpDeleteRequest(devGuid, request, ref response);
            }

            public bool HttpGetRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Send("GET", devGuid, request, ref response); }
            public bool HttpPostRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Send("POST", devGuid, request, ref response); }
            public bool HttpPutRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Send("PUT", devGuid, request, ref response); }
            public bool HttpDeleteRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Send("DELETE", devGuid, request, ref response); }

            /// <summary>
            /// Runs each batched request through HttpGetRequest, so batch reads are recorded and
            /// intercepted like single GETs; each response is added whatever it is, and the batch
            /// itself always reports true.
            /// </summary>
            public bool HttpMultipleGetRequests(string devGuid, ArrayList requests, ref ArrayList responses)
            {
                responses = new ArrayList();
                foreach (DeviceRequest request in requests)
                {
                    DeviceResponse response = null;
                    HttpGetRequest(devGuid, request, ref response);
                    responses.Add(response);
                }
                return true;
            }

            /// <summary>
            /// Eventing is not offered by this double: all three eventing calls return false.
            /// </summary>
            public bool SubscribeToEvents(string devGuid, ServiceCommunicator.EventTypes[] types, ServiceCommunicator.EventingCallBack callBack) { return false; }
            public bool UpdateEventSubscription(string devGuid, ServiceCommunicator.EventTypes[] types, bool remove) { return false; }
            public bool RemoveEventSubscription(string devGuid) { return false; }
        }

        /// <summary>
        /// Builds a manager for the test printer's device and GUID whose requests all go through
        /// the given service.
        /// </summary>
        private static LedmXmlObjectManager Manager(LedmPrinter printer, RecordingService service)
        {
            return new LedmXmlObjectManager(printer.Device, printer.Device.DevGuid, service, true);
        }

        [Fact]
        public void RangesAndLengthsComeFromTheCapabilitiesAndLongTextsAreRefused()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                PCL5PageElementMapper pcl5 = PageMapperTests.Map<PCL5PageElementMapper>(printer, "PCL5PageElementMapper");
                Assert.Equal(new[] { "0", "110", "5", "128" }, new[] { pcl5.FontNumberRange["min"], pcl5.FontNumberRange["max"], pcl5.FormLinesRange["min"], pcl5.FormLinesRange["max"] });
                SystemSetupPageElementMapper setup = PageMapperTests.Map<SystemSetupPageElementMapper>(printer, "SystemSetupPageElementMapper");
                Assert.Equal("3600", setup.ConnectionTimeoutRange["max"]);
                // A range with no capability data stays null rather than an empty pair.
                Assert.Null(setup.DrumLowThresholdRange);
                NetworkIdentificationPageElementMapper identity = PageMapperTests.Map<NetworkIdentificationPageElementMapper>(printer, "NetworkIdentificationPageElementMapper");
                Assert.Equal(new[] { 32, 255, 63 }, new[] { identity.HostNameStringLength, identity.DomainNameStringLength, identity.BonjourServiceNameStringlength });

                // The limit sits exactly at 20 digits: a 21-digit number is refused with
                // OverflowException, while 20 digits are accepted without a throw.
                FaxBlockListElementMapper junk = PageMapperTests.Map<FaxBlockListElementMapper>(printer, "FaxBlockListElementMapper", true);
                Assert.Throws<OverflowException>(() => junk.SetBlockedFaxEntry(new BlockedFaxEntry(null, new string('5', 21))));
                junk.SetBlockedFaxEntry(new BlockedFaxEntry(null, new string('5', 20)));
            }
        }

        [Fact]
        public void ListsAndReverseLookupsGoThroughTheStringMaps()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                PaperHandlingPageElementMapper paper = PageMapperTests.Map<PaperHandlingPageElementMapper>(printer, "PaperHandlingPageElementMapper");
                // itemData holds the device value and itemString the res_ resource key, so each
                // list is checked on the side it exposes.
                Assert.Equal(new[] { "cancelJob", "overrideJob" }, paper.PaperOutActionList.Cast<EnumerationListItem>().Select(i => i.itemData));
                Assert.Equal(new[] { "res_Plain", "res_Heavy", "res_CardStock", "res_Labels", "res_Envelope" },
                    paper.GetSourceTrayTypeList("tray1").Cast<EnumerationListItem>().Select(i => i.itemString));
                NetworkAdvancedPageElementMapper advanced = PageMapperTests.Map<NetworkAdvancedPageElementMapper>(printer, "NetworkAdvancedPageElementMapper");
                Assert.Equal(new[] { "res_10Mbps", "res_100Mbps" }, advanced.NetworkManualSpeedList.Cast<EnumerationListItem>().Select(i => i.itemString));
                ExtendedPrintModesPageElementMapper modes = PageMapperTests.Map<ExtendedPrintModesPageElementMapper>(printer, "ExtendedPrintModesPageElementMapper");
                // The print-mode list depends on the mode passed in; only the Walkup list is
                // checked here.
                Assert.Equal(new[] { "normal", "smooth", "lowCurl", "highGloss" }, modes.GetPlainMediaTypeSettingsList(Ui.UiExtendedPrintModeTypes.Walkup).Cast<EnumerationListItem>().Select(i => i.itemData));

                // A key of the maps is matched ignoring case: the setter gets the map's spelling.
                paper.DuplexBind = "res_ShortEdge";
                // Each mapper writes with a Put before the next is used, and the network mapper is
                // mapped again so it starts from the files as they now stand.
                paper.WriteSettings(XmlObjectManager.SetType.Put);
                advanced = PageMapperTests.Map<NetworkAdvancedPageElementMapper>(printer, "NetworkAdvancedPageElementMapper");
                // Speed and duplex are written together as one device value: res_10Mbps with
                // res_HalfDuplex becomes Item10TX_HALF.
                advanced.SetSpeedDuplexNegotiationMode("res_10Mbps", "res_HalfDuplex");
                advanced.WriteSettings(XmlObjectManager.SetType.Put);
                SystemSetupPageElementMapper setup = PageMapperTests.Map<SystemSetupPageElementMapper>(printer, "SystemSetupPageElementMapper", true);
                setup.SleepDelay = "res_After1Minute";
                setup.WriteSettings(XmlObjectManager.SetType.Put);
                // Reads the raw values back from the files: the resource keys set above come out
                // as ShortEdge, Item10TX_HALF and min1.
                Assert.Equal(new[] { "ShortEdge", "Item10TX_HALF", "min1" }, new[] { LedmPrinter.Read("DevMgmt/ProductConfigDyn.xml", "DuplexBindingOption"),
                    LedmPrinter.Read("IoMgmt/IoConfigDyn.xml", "SpeedDuplexNegotiationMode"), LedmPrinter.Read("DevMgmt/ProductConfigDyn.xml", "PowerSaveTimeout") });
                // A resource key that no map holds makes the setter throw an ArgumentException or
                // a subtype.
                Assert.ThrowsAny<ArgumentException>(() => PageMapperTests.Map<PrintingPageElementMapper>(printer, "PrintingPageElementMapper", true).Orientation = "res_Upside");
            }
        }

        [Fact]
        public void EachVersionOfTheAddressTableHasItsOwnIpv6Settings()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // The file as provided holds the version 2 address table; its text is kept so it
                // can be rewritten as version 1.
                string version2 = File.ReadAllText("IoMgmt/IoConfigDyn.xml");
                Assert.IsType<LedmIpv6Settings2>(PageMapperTests.Map<IPv6ConfigurationPageElementMapper>(printer, "IPv6ConfigurationPageElementMapper").Ipv6Settings[1]);
                // Renaming the element to IPVersionConfig1 switches the mapper to
                // LedmIpv6Settings, and every later mapper in this test reads the rewritten file.
                File.WriteAllText("IoMgmt/IoConfigDyn.xml", version2.Replace("IPVersionConfig2", "IPVersionConfig1"));
                Ipv6Settings[] table1 = PageMapperTests.Map<IPv6ConfigurationPageElementMapper>(printer, "IPv6ConfigurationPageElementMapper").Ipv6Settings;
                Assert.IsType<LedmIpv6Settings>(table1[1]);
                // The preferred lifetime is a long, so 14400L is needed for Equal to match the
                // boxed value.
                Assert.Equal(new object[] { "2001:db8::20", 14400L, "res_Dhcpv6" }, new object[] { table1[1].IpAddress, table1[1].IpAddressPreferredLifetime, table1[1].HostnameConfigMethod });
                // The summary and device-config mappers read the same version 1 table.
                Assert.IsType<LedmIpv6Settings>(PageMapperTests.Map<NetworkSummaryPageElementMapper>(printer, "NetworkSummaryPageElementMapper").Ipv6Settings[0]);
                Assert.Equal("fe80::a0:b0ff:fec0:2001", PageMapperTests.Map<DeviceConfigPageElementMapper>(printer, "DeviceConfigPageElementMapper").Ipv6Address);
            }
        }

        [Fact]
        public void PhoneBookEntriesAreAddedToTheBookAndChangedAndRemovedAtTheirOwnAddress()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                RecordingService service = new RecordingService();
                // The mapper comes from a manager on RecordingService, so each write it makes is
                // logged.
                FaxPhoneBookElementMapper book = (FaxPhoneBookElementMapper)Manager(printer, service).GetNewSettableUiElementMapper("FaxPhoneBookElementMapper");
                // Constructing the underlying phone-book mapper with a null first argument is
                // refused with InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => new LedmFaxPhoneBookPageUiElementMapper(null, true));
                // Adds entry 4, changes entry 2 and removes entry 3, then writes once.
                book.AddFaxPhoneBookEntry(new FaxPhoneBookMapperEntry(4, "Lab", "5550144"));
                book.UpdateFaxPhoneBookEntry(new FaxPhoneBookMapperEntry(2, "Warehouse", "5550121"));
                book.RemoveFaxPhoneBookEntry(3);
                book.WriteSettings(XmlObjectManager.SetType.Put);
                // GETs are dropped and the rest sorted by text, so the checks below see DELETE,
                // POST and PUT in that alphabetical order, whatever order they were sent in.
                string[] writes = service.Requests.Cast<string>().Where(r => !r.StartsWith("GET")).OrderBy(r => r).ToArray();
                Assert.Equal(3, writes.Length);
                Assert.StartsWith("DELETE /FaxMgmt/PhoneBook/3 ", writes[0]);
                // A new entry is POSTed to the whole book, while a change or removal goes to
                // /FaxMgmt/PhoneBook/ followed by the entry's number.
                Assert.Matches("^POST /FaxMgmt/FaxPhoneBookDyn.xml .*<IDNumber>4</IDNumber><Name>Lab</Name><PhoneNumber>5550144</PhoneNumber>", writes[1]);
                Assert.Matches("^PUT /FaxMgmt/PhoneBook/2 .*<PhoneNumber>5550121</PhoneNumber>", writes[2]);
            }
        }

        [Fact]
        public void WifiInterfaceRetriesWhileTheNetworksAreSearchedAndWritesRadioAndProfile()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // The first two reads of the network list are answered Accepted; the third reaches
                // the device.
                RecordingService service = new RecordingService { Url = "/IoMgmt/Adapters/wifi0/WifiNetworks.xml", Times = 2, Code = DeviceResponse.ResponseCodeEnum.ResponseCode_Accepted };
                LedmIoMgmtInterface wifi = new LedmIoMgmtInterface(Manager(printer, service));
                Assert.True(wifi.Supported);
                Assert.Equal(2, wifi.GetWifiNetworks().WifiNetwork.Length);
                // Two Accepted answers and then a real one make three GETs of the list, so an
                // Accepted answer makes the interface ask again.
                Assert.Equal(3, service.Requests.Cast<string>().Count(r => r.StartsWith("GET /IoMgmt/Adapters/wifi0/WifiNetworks.xml")));

                Assert.True(wifi.SetWifiAdapterRadioOn());
                // The radio state is checked in the adapter file itself.
                Assert.Equal("On", LedmPrinter.Read("IoMgmt/Adapters/wifi0.xml", "Power"));
                LedmWiFiNetworkArchitecture wpa = new LedmWiFiNetworkArchitecture { AccessPointSSID = "LabNet", AccessPointEncryptionType = EncryptionType.AES_TKIP, AccessPointPassPhrase = "lab-pass" };
                Assert.True(wifi.SetWifiNetworkAssociation(wpa));
                WifiProfile profile = (WifiProfile)wifi.GetSpecificProfile("Active").AdapterProfile.Item;
                WpaPassPhraseInfo key = (WpaPassPhraseInfo)profile.KeyInfo.Item;
                // The requested AES_TKIP is expected back as TKIP with WPA_PSK authentication and
                // WPA2 authorization, and the SSID and passphrase are stored as ASCII bytes.
                Assert.Equal(new object[] { "LabNet", EncryptionType.TKIP, AuthenticationMode.WPA_PSK, "lab-pass", RsnAuthorization.WPA2, RsnEncryption.TKIP },
                    new object[] { Encoding.ASCII.GetString(profile.SSID), profile.EncryptionType, profile.AuthenticationMode, Encoding.ASCII.GetString(key.PassPhrase), key.RsnAuthorization, key.RsnEncryption });
                // The ten-character key is expected to be written as WEP40 at key index 1 with
                // openThenShared authentication.
                LedmWiFiNetworkArchitecture wep = new LedmWiFiNetworkArchitecture { AccessPointSSID = "OldNet", AccessPointEncryptionType = EncryptionType.WEP, AccessPointPassPhrase = "0A1B2C3D4E" };
                Assert.True(wifi.SetWifiNetworkAssociation(wep));
                // Whitespace between tags in the last recorded request, the profile write, is
                // removed before matching so the pattern can stay on one line.
                Assert.Matches("<AuthenticationMode>openThenShared</AuthenticationMode><KeyInfo><WepKeys><WEPBitDepth>WEP40</WEPBitDepth><WEPKeyIndex>Item1</WEPKeyIndex>"
                    + "<WepKey><WepKey>ChssPU4=</WepKey><WepArrayIndex>1</WepArrayIndex></WepKey></WepKeys>", Regex.Replace((string)service.Requests[service.Requests.Count - 1], ">\\s+<", "><"));

                // With the IoMgmt tree file deleted and the discovery tree no longer naming
                // hpLedmIoMgmt, a fresh interface reports no wireless support.
                File.Delete("IoMgmt/IoMgmt.xml");
                File.WriteAllText("DevMgmt/DiscoveryTree.xml", File.ReadAllText("DevMgmt/DiscoveryTree.xml").Replace("hpLedmIoMgmt", "hpLedmOther"));
                // A new RecordingService with no Url intercepts nothing; it only records.
                Assert.False(new LedmIoMgmtInterface(Manager(printer, new RecordingService())).GetIsWirelessSupported());
            }
        }
    }
}
