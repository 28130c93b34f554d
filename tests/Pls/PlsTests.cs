/*
 * Tests the PLS object manager and the key/value mapper against a simulated printer kept in a
 * fresh printer folder. Each test reads trees into typed objects, posts changes as forms or as
 * whole XML, and checks what the printer stores and which error codes come back. The constructor
 * enumerates the devices and takes the manager the device already holds; Dispose shuts the list
 * down before the folder is removed. Get passes -1 and leaves any error in _error, which the error
 * assertions read. AnsweringService makes one address fail with a chosen response code and lets
 * other gets and posts reach the program's service.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML.PLSXML;
using Com.HP.HPXML.PLSXML.StaticTree;
using HPServiceCommunicator;
using Tests.App;
using Xunit;

namespace Tests.Pls
{
    /// <summary>
    /// PlsdmXmlObjectManager and ObjectToKeyValueMapper against the simulated PLS printer
    /// (IP_127.0.0.1), enumerated from a copy of stubs/printer.
    /// </summary>
    public class PlsTests : IDisposable
    {
        /// <summary>
        /// Declared first, so its initializer runs before the list exists and before the
        /// constructor enumerates.
        /// </summary>
        private readonly PrinterFolder _folder = new PrinterFolder();
        private readonly EnumerateClientDeviceList _list = new EnumerateClientDeviceList();
        private readonly ClientDevice _device;
        private readonly PlsdmXmlObjectManager _manager;
        /// <summary>
        /// Overwritten by every Get and every manager call given it. Each assertion reads it right
        /// after the call it belongs to.
        /// </summary>
        private string _error;

        public PlsTests()
        {
            _list.Enumerate();
            _device = _list["IP_127.0.0.1"];
            _manager = (PlsdmXmlObjectManager)_device["XmlObjectManager"];
        }

        public void Dispose()
        {
            // The device list is shut down before the folder is removed.
            _list.ShutDown();
            _folder.Dispose();
        }

        private object Get(string tree)
        {
            return _manager.GetRawXmlObject(tree, out _error, -1);
        }

        private static string Form(NameValueCollection pairs)
        {
            // Joins the pairs in AllKeys order, so {A=1, B=2} gives "A=1&B=2". Values are not
            // encoded, and a key that holds several values comes out comma-joined by the
            // collection's indexer.
            return string.Join("&", pairs.AllKeys.Select(k => k + "=" + pairs[k]));
        }

        /// <summary>
        /// Answers one address with a chosen code; passes everything else to the program's service.
        /// </summary>
        private class AnsweringService : IBeldaFenService
        {
            public string Url;
            public DeviceResponse.ResponseCodeEnum Code;
            private static BeldaFenServiceWrapper Service { get { return BeldaFenServiceWrapper.Instance(); } }

            public bool HttpGetRequest(string devGuid, DeviceRequest request, ref DeviceResponse response)
            {
                // Only an exact string match on the request's address is answered here.
                if (request.Url != Url)
                    return Service.HttpGetRequest(devGuid, request, ref response);
                // The call itself reports success; the failure travels only in the response code,
                // which the manager turns into its error string (401 gives "401").
                response = new DeviceResponse { ResponseCode = Code };
                return true;
            }

            public bool HttpPostRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return Service.HttpPostRequest(devGuid, request, ref response); }
            /// <summary>
            /// Put, delete and multiple gets fail outright here, unlike in Recorder, which forwards
            /// them.
            /// </summary>
            public bool HttpPutRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return false; }
            public bool HttpDeleteRequest(string devGuid, DeviceRequest request, ref DeviceResponse response) { return false; }
            public bool HttpMultipleGetRequests(string devGuid, ArrayList requests, ref ArrayList responses) { return false; }
            public bool SubscribeToEvents(string devGuid, ServiceCommunicator.EventTypes[] types, ServiceCommunicator.EventingCallBack callBack) { return false; }
            public bool UpdateEventSubscription(string devGuid, ServiceCommunicator.EventTypes[] types, bool remove) { return false; }
            public bool RemoveEventSubscription(string devGuid) { return false; }
        }

        [Fact]
        public void ReadsEachTreeIntoItsObject()
        {
            ProductInformation info = (ProductInformation)Get("ProductInformation");
            Assert.Equal(new[] { "Tintoria 3600 Laser", "TNT36L0001", "T3600-B02", "36011" }, new[] { info.ProductName, info.ProductSerialNumber, info.PrinterNumber, info.ServiceID });
            Assert.Null(_error);

            PrintModes modes = (PrintModes)Get("PrintModes");
            Assert.Equal(2, modes.HeavyMediaType.Fusing);
            Assert.Equal(2, modes.PlainMediaTypeList.FusingList.Higher);
            Assert.True(modes.PlainMediaTypeList.DischargeList.OnSpecified);
            // A Specified flag of false marks an element the printer does not report, such as the
            // light media toner. A whole type the printer lacks comes back null, as BondMediaType
            // does.
            Assert.False(modes.LightMediaType.TonerSpecified);
            Assert.Null(modes.BondMediaType);
            Assert.Null(modes.TrailingEdgeFullList);
            Assert.True(modes.RegistrationOptimizeSpecified);
            Assert.False(modes.TalcPaperOptimizeSpecified);
            Assert.True(modes.Tray1OptimizeList.AlternateSpecified);

            // The static tree is read as Phx. Its codes 1020 and 1100 are the ones ToolsJobTests
            // passes to DeviceStatusProcessor, for the empty tray and the black cartridge order.
            Phx staticTree = (Phx)Get("StaticTree");
            Assert.Equal(1020, staticTree.DeviceStatusSupport.DevStatusTray1PaperOut);
            Assert.Equal(1100, staticTree.AlertDeviceStatusSupport.SuppliesWarnings.DevStatusOrderBlack);
            Assert.Equal("300", ((AlertTreeSupplyStatus)Get("AlertTreeSupplyStatus")).MagentaSupply.PagesRemaining);
            Assert.Equal(1, ((Notifications)Get("Notifications")).FaxNotifications.FaxReceiveFunction);
            Assert.Equal(1, ((AlertTree)Get("AlertTree")).DeviceReady);
            // GetRawData returns the tree's bytes before any object is built from them.
            Assert.Contains("<ProductName>", System.Text.Encoding.UTF8.GetString(_manager.GetRawData("ProductInformation", out _error, -1)));
            Assert.True(_manager.IsDeviceConnected);
        }

        [Fact]
        public void PrintModesChangesPostedAsFormsAreReadBack()
        {
            PrintModes modes = (PrintModes)Get("PrintModes");
            modes.BackgroundToner = 1;
            modes.Tray1Optimize = 0;
            modes.PlainMediaType.Fusing = 2;
            // Elements flattens the changed object into key/value pairs; the next test shows how
            // keys are named.
            NameValueCollection elements = new ObjectToKeyValueMapper(modes, _device).Elements;
            // The first post goes by tree name. The second goes straight to FormUrl, and
            // set_config.html then holds that body exactly.
            _manager.SetRawDataToTreeName("PrintModes", Form(elements), out _error, -1);
            Assert.Null(_error);
            _manager.SetRawDataToUrl(PlsdmXmlObjectManager.FormUrl, "HeavyMediaTypeTransfer=0&RestoreExtendedPrintModes=1", out _error, -1);
            Assert.Null(_error);
            Assert.Equal("HeavyMediaTypeTransfer=0&RestoreExtendedPrintModes=1", File.ReadAllText("hp/device/set_config.html"));

            modes = (PrintModes)Get("PrintModes");
            // Reading back shows the three form changes kept and HeavyMediaTypeTransfer at 0 from
            // the direct post. ExtraCleaning, untouched, reads 1, and the list limit Higher is
            // still 2.
            Assert.Equal(new[] { 1, 0, 2, 0 }, new int[] { modes.BackgroundToner, modes.Tray1Optimize, modes.PlainMediaType.Fusing, modes.HeavyMediaType.Transfer });
            Assert.Equal(1, modes.ExtraCleaning);
            Assert.Equal(2, modes.PlainMediaTypeList.FusingList.Higher);
        }

        [Fact]
        public void KeyValuesLeaveOutListsFlagsAndWhatThePrinterLacks()
        {
            // A key joins the property path, so PlainMediaType.Fusing becomes
            // PlainMediaTypeFusing, which is listed first.
            string[] keys = new ObjectToKeyValueMapper(Get("PrintModes"), _device).Elements.AllKeys;
            Assert.Equal("PlainMediaTypeFusing", keys[0]);
            Assert.Contains("LightMediaTypeDuplexTransfer", keys);
            Assert.Contains("CaCO3PaperOptimize", keys);
            Assert.Contains("FuserTempOptimize", keys);
            Assert.DoesNotContain("LightMediaTypeToner", keys);
            Assert.DoesNotContain("TalcPaperOptimize", keys);
            Assert.DoesNotContain("TrailingEdgeFull", keys);
            // List objects, Specified flags, elements whose flag is false and types that are null
            // never become keys, which leaves 34 keys.
            Assert.DoesNotContain(keys, k => k.Contains("List") || k.Contains("Specified") || k.StartsWith("Bond"));
            Assert.Equal(34, keys.Length);
        }

        [Fact]
        public void WholeObjectsArePostedAsXmlToTheirTree()
        {
            Notifications notifications = (Notifications)Get("Notifications");
            notifications.ScanToNotifications.ScanToHostID = "lab-pc";
            // The whole object goes back as XML to its own tree, and the new host ID is then read
            // back.
            _manager.SetRawXmlObject(notifications, out _error, -1);
            Assert.Null(_error);
            Assert.Equal("lab-pc", ((Notifications)Get("Notifications")).ScanToNotifications.ScanToHostID);
            // TreeUrl builds the address from the tree name: camel-case words are lower-cased,
            // joined with underscores and given an .xml suffix.
            Assert.Equal("/hp/device/alert_tree_supply_status.xml", PlsdmXmlObjectManager.TreeUrl("AlertTreeSupplyStatus"));
        }

        [Fact]
        public void ErrorsAreTheResponseCodes()
        {
            // An unknown tree gives null and the response code as the text "404".
            Assert.Null(Get("Missing"));
            Assert.Equal("404", _error);
            // This manager refuses the generic tree accessor with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => _manager.GetTreeObject("PrintModes"));

            AnsweringService service = new AnsweringService { Url = "/hp/device/print_modes.xml", Code = (DeviceResponse.ResponseCodeEnum)401 };
            // A second manager on the same device sends through AnsweringService, leaving the
            // device's own manager untouched.
            PlsdmXmlObjectManager manager = new PlsdmXmlObjectManager(_device, _device.DevGuid, service, true);
            Assert.Null(manager.GetRawXmlObject("PrintModes", out _error, -1));
            Assert.Equal("401", _error);
            Assert.NotNull(manager.GetRawXmlObject("ProductInformation", out _error, -1));
            Assert.Null(_error);
            // A connection failure comes back as "904" and also marks this manager as
            // disconnected.
            service.Code = DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure;
            Assert.Null(manager.GetRawXmlObject("PrintModes", out _error, -1));
            Assert.Equal("904", _error);
            Assert.False(manager.IsDeviceConnected);

            // With the product information hidden, enumerating again makes the device's own
            // manager report that it is disconnected. Reads and form posts then give "904", and no
            // set_config.html is written.
            File.Move("hp/device/product_information.xml", "hp/device/product_information.bak");
            _list.Enumerate();
            Assert.False(_manager.IsDeviceConnected);
            Assert.Null(Get("PrintModes"));
            Assert.Equal("904", _error);
            _manager.SetRawDataToUrl(PlsdmXmlObjectManager.FormUrl, "BackgroundToner=1", out _error, -1);
            Assert.Equal("904", _error);
            Assert.False(File.Exists("hp/device/set_config.html"));
        }
    }
}
