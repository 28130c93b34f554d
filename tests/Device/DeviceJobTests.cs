/*
 * Tests the device-access layer: enumerating supported print queues from a simulated registry,
 * probing an address with local HTTP servers standing in for the printer, reading device identity
 * over simulator, TCP and USB transports, and writing raw HTTP through the proxy into a captured
 * stream. Each test builds its fixture inside a DeviceFolder scope, and the server tests stop
 * their servers in finally blocks. The USB test also restores the process-wide environment
 * variable it changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Com.HP.App.Device;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.DeviceSearch;
using Com.HP.App.Device.Devices;
using Com.HP.App.Device.Discovery;
using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.HPTools.Registry;
using NetworkPrinter;
using Xunit;

namespace Tests.Device
{
    /// <summary>
    /// One test per job of Device (device access).
    /// </summary>
    public class DeviceJobTests
    {
        private static readonly Com.HP.App.HPTools.LogTools.ILogger Logger = DeviceFolder.Logger;

        [Fact]
        public void FindDevicesAndGetDeviceGiveTheSupportedPrintQueues()
        {
            // Everything the test reads and changes lives inside this scope and is released when
            // it is disposed.
            using (new DeviceFolder())
            {
                MemoryRegistry registry = new MemoryRegistry();
                // The simulator and LocalDevices share one MemoryRegistry, so editing that
                // registry further down changes what the next FindDevices call returns.
                LocalDevices local = new LocalDevices(Logger, registry, new DeviceListSimulator(Logger, registry));
                List<IHPDevice> found = local.FindDevices(DeviceFolder.SupportedList());
                // Each device becomes type name, friendly name, port, network flag, address and
                // serial joined by spaces. The USB queue has an empty address, which is why its
                // line shows two spaces between False and the serial number.
                Assert.Equal(new[] { "LedmDevice Tintoria CL20 Color MFP USB001 False  TNT20C0001",
                                     "PlsXmlDevice Tintoria 3600 Laser IP_127.0.0.1 True 127.0.0.1 TNT36L0001" },
                             found.Select(d => string.Join(" ", d.GetType().Name, d.PrinterFriendlyName, d.PortName,
                                                           d.IsNetworkConnected, d.Address, d.SerialNumber)));
                Assert.Equal("02A0B0C03600", found[1].MacAddress);   // the port monitor's HWAddress

                IHPDevice pls = local.GetDevice("Tintoria 3600 Laser");
                Assert.IsType<PlsXmlDevice>(pls);
                Assert.Equal("Tintoria 3600 Series Driver", pls.PrinterDriverName);
                // Passing a DeviceType asks for that kind of device on the named queue.
                Assert.IsType<LedmDevice>(local.GetDevice("Tintoria CL20 Color MFP", DeviceType.ledm));
                Assert.Null(local.GetDevice("No Such Queue"));

                // A queue whose driver is not on the list is not supported.
                registry.SetStringValue(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Print\Printers\Tintoria 3600 Laser\DsSpooler", "driverName", "Other Driver");
                // Once the PLS queue's driver name is changed in the shared registry, only the
                // LEDM queue is still supported.
                Assert.Equal("Tintoria CL20 Color MFP", local.FindDevices(DeviceFolder.SupportedList()).Single().PrinterFriendlyName);
                Assert.Null(local.GetDevice("Tintoria 3600 Laser"));
            }
        }

        [Fact]
        public void GetDeviceByAddressProbesLedmThenPlsXml()
        {
            // Two servers on fixed ports play the two protocols of one printer at 127.0.0.1.
            using (DeviceFolder folder = new DeviceFolder())
            {
                // The LEDM documents answer on port 8080, the PLS-XML ones on port 80.
                string plsFolder = Path.Combine(folder.Path, "pls");
                Directory.CreateDirectory(plsFolder);
                // Moving the hp tree into its own folder means only the port-80 server serves the
                // PLS-XML documents, while the port-8080 server keeps the DevMgmt ones.
                Directory.Move(Path.Combine(folder.Path, "hp"), Path.Combine(plsFolder, "hp"));
                NetworkPrinterServer ledmServer = new NetworkPrinterServer(), plsServer = new NetworkPrinterServer();
                ledmServer.Start(folder.Path, 8080);
                plsServer.Start(plsFolder, 80);
                // The servers are stopped in finally so a failing assertion does not leave them
                // running.
                try
                {
                    // No device list is given, because only address probing is exercised here.
                    LocalDevices local = new LocalDevices(Logger, new MemoryRegistry(), null);
                    // The printer's certificate is taken for its own request; the process keeps its checks.
                    Assert.Null(System.Net.ServicePointManager.ServerCertificateValidationCallback);
                    // While the LEDM discovery tree is reachable on port 8080, the address is
                    // taken as an LEDM device.
                    IHPDevice ledm = local.GetDeviceByAddress("127.0.0.1");
                    Assert.IsType<LedmDevice>(ledm);
                    Assert.Equal(new object[] { "127.0.0.1", true, "Tintoria CL20 Color MFP", "02A0B0C02001" },
                                 new object[] { ledm.Address, ledm.IsNetworkConnected, ledm.MakeAndModel, ledm.MacAddress });

                    // Without a discovery tree on port 8080 the printer is PLS-XML, read on port 80.
                    File.Delete(Path.Combine(folder.Path, "DevMgmt", "DiscoveryTree.xml"));
                    // This is the same address as before, but now the probe falls through to
                    // PLS-XML on port 80.
                    IHPDevice pls = local.GetDeviceByAddress("127.0.0.1");
                    Assert.IsType<PlsXmlDevice>(pls);
                    Assert.Equal(new[] { "Tintoria 3600 Laser", "02A0B0C03600" }, new[] { pls.MakeAndModel, pls.MacAddress });

                    File.Delete(Path.Combine(plsFolder, "hp", "device", "product_information.xml"));
                    // Without the PLS product document the probe fails rather than returning null,
                    // and the exception carries the server's 404 response.
                    Assert.Equal("404", Assert.Throws<HttpCommunicationException>(() => local.GetDeviceByAddress("127.0.0.1")).Response.ResponseCode);
                }
                finally
                {
                    ledmServer.Stop();
                    plsServer.Stop();
                }
            }
        }

        [Fact]
        public void DevicesReadTheirIdentityThroughEachTransport()
        {
            // The variable is set process-wide below, so its earlier value is kept and put back in
            // finally.
            string previousPort = Environment.GetEnvironmentVariable("HPPCCOMPIO_PORT");
            using (DeviceFolder folder = new DeviceFolder())
            {
                NetworkPrinterServer server = new NetworkPrinterServer();
                // Port 0 is passed, and the port the server actually uses is read back from
                // Ports[0] for both transports.
                server.Start(folder.Path, 0);
                try
                {
                    // The TCP transport is aimed at the loopback address and the server's port.
                    HttpWebCommunication tcp = new HttpWebCommunication(Logger, new DeviceDiscovery(new RBacabodMarshaller(), Logger), new HttpProxy(Logger))
                    {
                        ConnectionType = DeviceConnectionType.Network,
                        AddressList = new List<string> { "127.0.0.1" },
                        TcpPort = server.Ports[0]
                    };
                    // This is set before the USB transport is built, and the USB transport is then
                    // expected to return the same document from this local server.
                    Environment.SetEnvironmentVariable("HPPCCOMPIO_PORT", server.Ports[0].ToString());
                    HttpCompUSBCommunication usb = new HttpCompUSBCommunication(Logger, new HttpProxy(Logger)) { PortName = "USB001", ConnectionType = DeviceConnectionType.USB };

                    // These are the bytes every transport must return unchanged.
                    byte[] status = File.ReadAllBytes(Path.Combine("DevMgmt", "ProductStatusDyn.xml"));
                    // The simulator, TCP and USB transports must each answer 200 with identical
                    // data.
                    foreach (IHttpCommunication transport in new IHttpCommunication[] { new HttpCommunicationSimulator(), tcp, usb })
                    {
                        HttpResponse response = transport.HttpGetRequest(new HttpRequest("/DevMgmt/ProductStatusDyn.xml"));
                        Assert.Equal("200", response.ResponseCode);
                        Assert.Equal(status, response.ResponseData);
                    }

                    IHPDevice ledm = new LedmDevice(Logger) { HttpCommunication = tcp };
                    // LEDM identity is read over TCP. FwRevision comes back as a date and
                    // DeviceState as Ready.
                    Assert.Equal(new object[] { "Tintoria CL20 Color MFP", "Tintoria CL20", "TNT20C0001", new DateTime(2011, 3, 15), "TC20-A01", "20105", true, "http://127.0.0.1/eprint/optin", DeviceState.Ready },
                                 new object[] { ledm.MakeAndModel, ledm.MakeAndModelBase, ledm.SerialNumber, ledm.FwRevision, ledm.ProductNumber, ledm.ServiceID, ledm.IsEPrintCapable, ledm.ePrintOptInUrl, ledm.DeviceState });
                    IHPDevice pls = new PlsXmlDevice(Logger) { HttpCommunication = usb };
                    // PLS-XML identity is read over USB. That device is not ePrint capable, has no
                    // opt-in URL and is not reported as network connected.
                    Assert.Equal(new object[] { "Tintoria 3600 Laser", "TNT36L0001", "T3600-B02", "36011", false, null, false },
                                 new object[] { pls.MakeAndModel, pls.SerialNumber, pls.ProductNumber, pls.ServiceID, pls.IsEPrintCapable, pls.ePrintOptInUrl, pls.IsNetworkConnected });

                    server.Stop();
                    // With the server gone, the TCP transport reports the code 904 instead of
                    // throwing.
                    Assert.Equal("904", tcp.HttpGetRequest(new HttpRequest("/DevMgmt/ProductStatusDyn.xml")).ResponseCode);
                    // A PLS device whose transport gets no answer reports NotReady.
                    Assert.Equal(DeviceState.NotReady, new PlsXmlDevice(Logger) { HttpCommunication = tcp }.DeviceState);
                }
                finally
                {
                    server.Stop();
                    Environment.SetEnvironmentVariable("HPPCCOMPIO_PORT", previousPort);
                }
            }
        }

        [Fact]
        public void HttpProxyCarriesRawHttpOverAStream()
        {
            // Giving the request a body is what makes it go out as a POST, as the first assertion
            // shows.
            HttpRequest request = new HttpRequest("/DevMgmt/ProductConfigDyn.xml", "<a/>") { Password = "pw" };
            // CannedStream replays this response to the proxy and records everything written to it
            // in SentText.
            CannedStream connection = new CannedStream("HTTP/1.1 201 Created\r\nLocation: /DevMgmt/x.xml\r\nContent-Length: 2\r\n\r\nok");
            HttpProxy proxy = new HttpProxy();
            Assert.Equal(HttpProxyReturnValue.Success, proxy.DoRequest(connection, request.Request));

            string sent = connection.SentText;
            // The Authorization header is written straight after the request line, with no space
            // after the colon, because the request has a password.
            Assert.StartsWith("POST /DevMgmt/ProductConfigDyn.xml HTTP/1.1\r\nAuthorization:Basic OnB3\r\n", sent);
            Assert.Contains("\r\nUSER-AGENT:hp Proxy/3.0\r\n", sent);
            // The length 4 is the byte count of the body "<a/>".
            Assert.Contains("\r\nCONTENT-LENGTH:4\r\n", sent);
            // The body follows the blank line that ends the headers and is itself followed by
            // CRLF.
            Assert.EndsWith("\r\n\r\n<a/>\r\n", sent);

            // The status code, reason phrase, Location header and body are each parsed from the
            // canned reply.
            Assert.Equal(new[] { "201", "Created", "/DevMgmt/x.xml", "ok" },
                         new[] { proxy.Response.ResponseCode, proxy.Response.ResponseCodeMessage, proxy.Location, proxy.Response.ResponseStringData });

            // A GET carries no body; HTTP/1.0 is written as such.
            connection = new CannedStream("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n");
            // The method and protocol filters choose GET and HTTP/1.0 explicitly.
            proxy.DoRequest(connection, new HttpRequest("/a", HttpRequest.MethodFilter.Get, HttpRequest.ProtocolFilter.Http1_0).Request);
            Assert.StartsWith("GET /a HTTP/1.0\r\n", connection.SentText);
            Assert.Contains("\r\nCONTENT-LENGTH:0\r\n", connection.SentText);
            Assert.EndsWith("\r\n\r\n", connection.SentText);
            // A reply with Content-Length 0 leaves ResponseData empty.
            Assert.Empty(proxy.ResponseData);
        }
    }
}
