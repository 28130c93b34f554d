/*
 * These tests drive the device enumeration module and the request service against a temporary copy
 * of the printer stub folder, where simulated devices answer from files. The first test subscribes
 * to the list's add, remove and connection events, then edits the folder's files to make a device
 * stop answering, answer again, and vanish. The second test sends GET and PUT requests to the
 * service by device GUID, and also registers a real network device that cannot connect. Both tests
 * depend on the current directory being the copied folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.Devices;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.LogTools;
using HPServiceCommunicator;
using Xunit;

namespace Tests.App
{
    public class EnumerationTests
    {
        [Fact]
        public void PrintersAreAddedRemovedAndFollowedWhenTheyStopAnswering()
        {
            // Every file edit below lands in this disposable copy, so the stub tree itself stays
            // unchanged.
            using (PrinterFolder folder = new PrinterFolder())
            {
                EnumerateClientDeviceList list = new EnumerateClientDeviceList();
                List<string> events = new List<string>();
                // Events are recorded as "add/remove <port>" and "<state> <guid>" strings, so one
                // list checks both their kinds and their order.
                list.ClientEnumerationAdditionEvent += (s, e) => events.Add("add " + e.PortName);
                list.ClientEnumerationRemoveEvent += (s, e) => events.Add("remove " + e.PortName);
                list.DeviceConnectionStateEvent += (guid, state) => events.Add(state + " " + guid);
                // The assertion that follows expects initialization to have already run one
                // enumeration and raised both add events.
                list.InitializeModule(null);
                try
                {
                    Assert.Equal(new[] { "add USB001", "add IP_127.0.0.1" }, events);
                    ClientDevice ledm = list["USB001"];
                    // The indexer finds a network device by its port name and also by its bare
                    // address, and returns the same object for both.
                    Assert.Same(list["IP_127.0.0.1"], list["127.0.0.1"]);
                    Assert.Null(list["USB009"]);
                    Assert.Equal("Tintoria CL20 Color MFP", ledm.ModelName);

                    events.Clear();
                    // Hiding the discovery tree makes the USB device stop answering, which raises
                    // a disconnect event for its GUID; restoring the file and enumerating again
                    // raises a connect event.
                    File.Move("DevMgmt/DiscoveryTree.xml", "DevMgmt/DiscoveryTree.bak");
                    list.Enumerate();
                    File.Move("DevMgmt/DiscoveryTree.bak", "DevMgmt/DiscoveryTree.xml");
                    list.Enumerate();
                    Assert.Equal(new[] { "ConnectionState_Device_Disconnect " + ledm.DevGuid, "ConnectionState_Device_Connect " + ledm.DevGuid }, events);

                    events.Clear();
                    string simulator = File.ReadAllText("DeviceSimulator.xml");
                    // The search starts 200 characters before the model name, so it finds the
                    // opening tag of the Device element that holds that name.
                    int start = simulator.IndexOf("<Device ", simulator.IndexOf("Tintoria 3600") - 200);
                    // Adding 9, the length of "</Device>", makes the removed span run through the
                    // closing tag, so the whole entry is taken out.
                    File.WriteAllText("DeviceSimulator.xml", simulator.Remove(start, simulator.IndexOf("</Device>", start) + 9 - start));
                    list.Enumerate();
                    Assert.Equal(new[] { "remove IP_127.0.0.1" }, events);
                    Assert.Null(list["127.0.0.1"]);
                }
                finally
                {
                    // The module shuts down in the finally block so it stops even when an
                    // assertion fails; ModuleDisposed is then checked after it.
                    list.ShutDown();
                }
                Assert.True(list.ModuleDisposed);
            }
        }

        [Fact]
        public void ServiceRoutesRequestsByDeviceGuidAndAnswers904WhenThePrinterDoesNotAnswer()
        {
            using (PrinterFolder folder = new PrinterFolder())
            {
                EnumerateClientDeviceList list = new EnumerateClientDeviceList();
                list.Enumerate();
                BeldaFenServiceWrapper service = BeldaFenServiceWrapper.Instance();
                DeviceResponse response = null;

                // Requests are routed by the GUID that enumeration gave each device, not by its
                // port name.
                Assert.True(service.HttpGetRequest(list["IP_127.0.0.1"].DevGuid, new DeviceRequest("/hp/device/product_information.xml", null, null), ref response));
                Assert.Equal(DeviceResponse.ResponseCodeEnum.ResponseCode_Ok, response.ResponseCode);
                Assert.Contains("Tintoria 3600", Encoding.UTF8.GetString(response.ResponseBuffer));

                Assert.True(service.HttpPutRequest(list["USB001"].DevGuid, new DeviceRequest("/DevMgmt/Written.xml", "<w/>", null), ref response));
                Assert.Equal("<w/>", File.ReadAllText("DevMgmt/Written.xml"));
                // An unknown GUID makes the call itself return false and leaves no response to
                // inspect.
                Assert.False(service.HttpGetRequest("no-such-guid", new DeviceRequest("/x", null, null), ref response));

                ILogger logger = new FileLogger(Path.Combine(folder.Path, "silent.log"));
                LedmDevice silent = new LedmDevice(logger);
                // This device uses real HTTP communication instead of the simulator, aimed at a
                // loopback port where the test expects nothing to answer.
                silent.HttpCommunication = new HttpWebCommunication(logger, new Com.HP.App.Device.Discovery.DeviceDiscovery(new Com.HP.App.Device.Discovery.RBacabodMarshaller(), logger), new Com.HP.App.Device.HPHTTPProxy.HttpProxy(logger))
                {
                    AddressList = new List<string> { "127.0.0.1" },
                    TcpPort = 9
                };
                service.Register("silent", silent);
                // The call still returns true for a device that is registered but silent; the
                // failure shows only in the response code.
                Assert.True(service.HttpGetRequest("silent", new DeviceRequest("/DevMgmt/DiscoveryTree.xml", null, null, 2000), ref response));
                Assert.Equal(DeviceResponse.ResponseCodeEnum.ResponseCode_Connection_Failure, response.ResponseCode);
                // Removes the entry registered above so the name is no longer routed.
                service.Unregister("silent");
            }
        }
    }
}
