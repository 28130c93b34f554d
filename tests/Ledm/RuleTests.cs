/*
 * Tests the LEDM data layer: batch reads through LedmXmlObjectManager, password and
 * connection-failure handling, string-map loading and lookup, and alert ordering. AnsweringService
 * sits between the manager and the shared device service and fakes a response code for one address
 * on GET and PUT. This lets a single test first shut out one tree, then open it with a password,
 * and then simulate a lost connection. StringMaps subclasses UiElementMapper so that the tests can
 * call its string-map helpers directly.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using Com.HP.App.HPToolkit;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.Mapper;
using HPServiceCommunicator;
using Xunit;
using UiElementMapperEnums = Com.HP.HPXML.Mapper.UiElementMapper;

namespace Tests.Ledm
{
    /// <summary>
    /// The rules the LEDM data layer rests on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The device service of the program, answering chosen addresses with a chosen code:
        /// 401 unless the request carries the password, or another code.
        /// </summary>
        private class AnsweringService : IBeldaFenService
        {
            /// <summary>
            /// The exact address to intercept; every other address goes straight to the device
            /// service.
            /// </summary>
            public string Url;
            /// <summary>
            /// When set, a request carrying this password passes through; when null, every request
            /// to Url is answered with Code.
            /// </summary>
            public string Password;
            /// <summary>
            /// Starts as 401, cast into the enum; tests swap it, e.g. for a connection failure.
            /// </summary>
            public DeviceResponse.ResponseCodeEnum Code = (DeviceResponse.ResponseCodeEnum)401;

            /// <summary>
            /// Returns true with a fake response only when the address matches and the password is
            /// absent or wrong; false tells the caller to forward.
            /// </summary>
            private bool Answer(DeviceRequest request, ref DeviceResponse response)
            {
                if (request.Url == Url && (Password == null || request.Password != Password))
                {
                    response = new DeviceResponse { ResponseCode = Code };
                    return true;
                }
                return false;
            }

            public bool HttpGetRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
            {
                // The || forwards to the device only when Answer declined the request.
                return Answer(request, ref response) || BeldaFenServiceWrapper.Instance().HttpGetRequest(devGuid, request, ref response);
            }

            /// <summary>
            /// Routes each batched request through HttpGetRequest so batch reads see the same
            /// interception; the batch always reports true.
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
            /// POST and DELETE are never intercepted, while PUT is, so writes to Url can be refused
            /// too.
            /// </summary>
            public bool HttpPostRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return BeldaFenServiceWrapper.Instance().HttpPostRequest(devGuid, request, ref response); }
            public bool HttpPutRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Answer(request, ref response) || BeldaFenServiceWrapper.Instance().HttpPutRequest(devGuid, request, ref response); }
            public bool HttpDeleteRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return BeldaFenServiceWrapper.Instance().HttpDeleteRequest(devGuid, request, ref response); }
            public bool SubscribeToEvents(string devGuid, ServiceCommunicator.EventTypes[] types, ServiceCommunicator.EventingCallBack callBack) { return false; }
            public bool UpdateEventSubscription(string devGuid, ServiceCommunicator.EventTypes[] types, bool remove) { return false; }
            public bool RemoveEventSubscription(string devGuid) { return false; }
        }

        /// <summary>
        /// The mappers' string-map helpers.
        /// </summary>
        private class StringMaps : UiElementMapper
        {
            /// <summary>
            /// Passes null to the base constructor; the tests below call only the map helpers.
            /// </summary>
            public StringMaps() : base(null) { }
            public NameValueCollection Load(string assembly, string resource) { return LoadStringMap(assembly, resource); }
            public string Mapped(string key, NameValueCollection map) { return GetMappedString(key, map); }
            public string Reverse(string value, NameValueCollection map) { return GetReverseMappedString(value, map); }
            public ArrayList List(Array values, NameValueCollection map) { return GetMappedEnumerationList(values, map, true); }
        }

        [Fact]
        public void BatchResponsesGoToTheirTreesAndPasswordAnd904AreHandled()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // Only SecurityCap is shut out, and only until the manager sends the password pw.
                AnsweringService service = new AnsweringService { Url = "/DevMgmt/SecurityCap.xml", Password = "pw" };
                LedmXmlObjectManager manager = new LedmXmlObjectManager(printer.Device, printer.Device.DevGuid, service, true);
                ArrayList names = new ArrayList { "hpLedmProductStatusDyn", "hpLedmProductConfigDyn", "hpLedmSecurityCap", "hpLedmConsumableConfigDyn",
                    "hpLedmProductUsageDyn", "hpLedmProductLogsDyn", "hpLedmFaxConfigDyn", "hpLedmFaxUploadDyn", "hpLedmInternalPrintCap" };
                Hashtable objects, codes;
                // One batch call fills two tables keyed by tree name: the parsed object, or null,
                // and the status code.
                manager.GetMultipleTreeObjects(names, out objects, out codes);
                foreach (string name in names)
                {
                    // The refused tree has no object and code 401; every other name maps to an
                    // object of the class with the same name and code 200.
                    Assert.True(name == "hpLedmSecurityCap" ? objects[name] == null : objects[name].GetType().Name == name, name);
                    Assert.Equal(name == "hpLedmSecurityCap" ? 401 : 200, codes[name]);
                }
                Assert.Equal("TNT20C0001", ((hpLedmProductConfigDyn)objects["hpLedmProductConfigDyn"]).SerialNumber);
                Assert.Equal("office-pc", ((hpLedmFaxUploadDyn)objects["hpLedmFaxUploadDyn"]).FaxMasterHostname);
                // After the batch, CurrentResponseCode is expected to hold the 401 as a string.
                Assert.Equal("401", manager.CurrentResponseCode);

                // A single read of the refused tree returns null rather than throwing, and 401 is
                // kept.
                Assert.Null(manager.GetTreeObject(typeof(hpLedmSecurityCap)));
                Assert.Equal("401", manager.CurrentResponseCode);
                manager.Password = "pw";
                Assert.Equal(16, ((hpLedmSecurityCap)manager.GetTreeObject(typeof(hpLedmSecurityCap))).PasswordStringLength);
                // A successful read clears CurrentResponseCode to null.
                Assert.Null(manager.CurrentResponseCode);

                bool disconnected = false;
                manager.DeviceDisconnected += (s, e) => disconnected = true;
                service.Url = "/DevMgmt/ProductUsageDyn.xml";
                service.Password = null;
                // With Password null, ProductUsageDyn now answers every request with a connection
                // failure.
                service.Code = DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure;
                // The failed read throws InvalidDataException, records 904, raises
                // DeviceDisconnected and marks the device as disconnected.
                Assert.Throws<System.IO.InvalidDataException>(() => manager.GetTreeObject(typeof(hpLedmProductUsageDyn)));
                Assert.Equal("904", manager.CurrentResponseCode);
                Assert.True(disconnected);
                Assert.False(manager.IsDeviceConnected);

                // A write that cannot reach the printer is not taken for a success.
                service.Url = "/DevMgmt/ProductConfigDyn.xml";
                // The Put to ProductConfigDyn is caught by AnsweringService and answered with the
                // connection failure, so 904 is recorded again.
                manager.SetLedmObject(manager.GetNewSettableLedmObject(typeof(hpLedmProductConfigDyn)), XmlObjectManager.SetType.Put);
                Assert.Equal("904", manager.CurrentResponseCode);
            }
        }

        [Fact]
        public void StringMapsSkipCommentsDropTextAfterASecondEqualsAndNameMissingKeys()
        {
            StringMaps maps = new StringMaps();
            // The map from the test assembly holds the keys plain and extra in that order; comment
            // lines add no keys.
            NameValueCollection map = maps.Load("Tests", "Tests.Ledm.StringMap.properties");
            Assert.Equal(new[] { "plain", "extra" }, map.AllKeys);
            Assert.Equal("res_Extra", maps.Mapped("extra", map));
            // A missing key returns a message naming the key instead of null or an exception.
            Assert.Equal("String missing not available in String Map", maps.Mapped("missing", map));
            // The reverse lookup finds the key whose value is res_Plain.
            Assert.Equal("plain", maps.Reverse("res_Plain", map));
            // A malformed map loads as null.
            Assert.Null(maps.Load("Tests", "Tests.Ledm.BadStringMap.properties"));

            NameValueCollection ledm = maps.Load("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
            // The real map turns enum values into list items: itemString is the res_ key and
            // itemData the value's name.
            ArrayList items = maps.List(new[] { ImageEdgeBinding.LongEdge, ImageEdgeBinding.ShortEdge }, ledm);
            Assert.Equal("res_LongEdge", ((EnumerationListItem)items[0]).itemString);
            Assert.Equal("ShortEdge", ((EnumerationListItem)items[1]).itemData);
            // An unmapped value still gives an item, and its text names the entry as missing.
            Assert.Equal("Entry Missing not available in String Map", ((EnumerationListItem)maps.List(new[] { "Missing" }, ledm)[0]).itemString);
        }

        [Fact]
        public void AlertsAreSortedByPriority()
        {
            AlertTableData[] alerts =
            {
                new AlertTableData(UiElementMapperEnums.UiProductStatusAlertID.OPEN_DOOR, UiElementMapperEnums.UiAlertSeverity.error, 22),
                new AlertTableData(UiElementMapperEnums.UiProductStatusAlertID.LOAD_TRAY, UiElementMapperEnums.UiAlertSeverity.warning, 1),
                new AlertTableData(UiElementMapperEnums.UiProductStatusAlertID.MARKER_SUPPLY_LOW, UiElementMapperEnums.UiAlertSeverity.warning, 9),
                new AlertTableData(UiElementMapperEnums.UiProductStatusAlertID.NO_ALERT_ID, UiElementMapperEnums.UiAlertSeverity.info, 23)
            };
            // ProductStatusAlertIDSorter orders by Priority, ascending: 22, 1, 9, 23 becomes 1, 9,
            // 22, 23.
            Array.Sort(alerts, new ProductStatusAlertIDSorter());
            Assert.Equal(new[] { 1, 9, 22, 23 }, Array.ConvertAll(alerts, a => a.Priority));
            // ToString joins the alert ID and the severity with a space, and the alert built from
            // MARKER_SUPPLY_LOW is expected to print as cartridgeLow.
            Assert.Equal(UiElementMapperEnums.UiProductStatusAlertID.cartridgeLow + " " + UiElementMapperEnums.UiAlertSeverity.warning, alerts[1].ToString());
            // Even NO_ALERT_ID counts as present once it is built with values, while a
            // default-constructed entry does not.
            Assert.True(alerts[3].isAlertPresent());
            Assert.False(new AlertTableData().isAlertPresent());
        }
    }
}
