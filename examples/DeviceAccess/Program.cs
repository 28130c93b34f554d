// Example of Device (device access). Run from stubs/printer/ (cd stubs/printer && mono ../../bin/DeviceAccess.exe):
// finds the simulated printers of DeviceSimulator.xml, identifies the network printer stand-in on
// 127.0.0.1, fetches one document through each transport (simulator, TCP, USB stand-in) and finds
// the IP address of a MAC address of this machine's ARP table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Com.HP.App.Device;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.DeviceSearch;
using Com.HP.App.Device.Discovery;
using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.Registry;
using NetworkPrinter;

namespace DeviceAccess
{
    public static class Program
    {
        public static void Main()
        {
            // The log path is printed again at the end so the run's log can be found after the
            // console output.
            string logFile = Path.Combine(Path.GetTempPath(), "DeviceAccess.log");
            ILogger logger = new FileLogger(logFile);
            IRegistry registry = new Registry();
            // Device lookups through this object come from the simulator's device list rather than
            // from installed printers.
            LocalDevices localDevices = new LocalDevices(logger, registry, new DeviceListSimulator(logger, registry));

            // The supported device list embedded in HPDevice.
            SupportedDeviceList supported;
            // The resource name has to match the embedded name exactly; GetManifestResourceStream
            // returns null when no resource has that name.
            using (Stream stream = typeof(SupportedDeviceList).Assembly.GetManifestResourceStream("HPDevice.DeviceSearch.SupportedDeviceList.xml"))
            {
                supported = (SupportedDeviceList)new XmlSerializer(typeof(SupportedDeviceList)).Deserialize(stream);
            }

            // FindDevices keeps only those devices that the deserialized supported list matches,
            // so found.Count can be lower than the number of simulated printers.
            List<IHPDevice> found = localDevices.FindDevices(supported);
            Console.WriteLine("FindDevices: {0} supported printer(s)", found.Count);
            foreach (IHPDevice device in found)
            {
                Console.WriteLine();
                Console.WriteLine("GetDevice(\"{0}\"):", device.PrinterFriendlyName);
                // The identity printed comes from a second lookup by friendly name, not from the
                // entry in found; a null result prints "(no device)".
                PrintIdentity(localDevices.GetDevice(device.PrinterFriendlyName));
            }

            // The network printer stand-in, in-process, over the current folder.
            NetworkPrinterServer server = new NetworkPrinterServer();
            server.Start(Directory.GetCurrentDirectory(), 80, 8080);
            // The finally block stops the server even when one of the fetches throws, so the ports
            // are released before the ARP step runs.
            try
            {
                Console.WriteLine();
                Console.WriteLine("GetDeviceByAddress(\"127.0.0.1\") (stand-in on ports {0}):", string.Join(", ", server.Ports));
                PrintIdentity(localDevices.GetDeviceByAddress("127.0.0.1"));

                Console.WriteLine();
                // The simulator answers without any address or port.
                Fetch("simulator", new HttpCommunicationSimulator(), "/DevMgmt/ProductStatusDyn.xml");

                HttpWebCommunication tcp = new HttpWebCommunication(logger, new DeviceDiscovery(new RBacabodMarshaller(), logger), new HttpProxy(logger));
                tcp.AddressList = new List<string> { "127.0.0.1" };
                // The TCP fetch and the USB channel both use the second entry of server.Ports, so
                // Start must have opened at least two ports.
                tcp.TcpPort = server.Ports[1];
                Fetch("TCP " + server.Ports[1], tcp, "/DevMgmt/DiscoveryTree.xml");

                // The hppccompio stand-in carries the USB channel to this port.
                Environment.SetEnvironmentVariable("HPPCCOMPIO_PORT", server.Ports[1].ToString());
                HttpCompUSBCommunication usb = new HttpCompUSBCommunication(logger, new HttpProxy(logger));
                usb.PortName = "USB001";
                Fetch("USB stand-in", usb, "/hp/device/product_information.xml");
            }
            finally
            {
                server.Stop();
            }

            // MAC-to-IP discovery (the hpzjcd01 stand-in answers from this machine's ARP table).
            string[] arpEntry = File.ReadAllLines("/proc/net/arp").Skip(1).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).FirstOrDefault(fields => fields.Length > 3 && (Convert.ToInt32(fields[2], 16) & 2) != 0);
            // The ARP line just above skips the header of /proc/net/arp, splits each row on runs
            // of spaces and takes the first row whose flags column (fields[2], hex) has bit 2 set,
            // then uses its hardware address column fields[3]. For example, flags "0x2" gives 2 &
            // 2 = 2 and the row is taken, while "0x0" gives 0 and the row is skipped. When no row
            // qualifies, MacAddress stays null.
            HttpWebCommunication discovery = new HttpWebCommunication(logger, new DeviceDiscovery(new RBacabodMarshaller(), logger), new HttpProxy(logger)) { MacAddress = arpEntry == null ? null : arpEntry[3] };
            Console.WriteLine();
            // The format arguments are evaluated left to right, so DiscoverDevice() runs before
            // discovery.Address is read, and Address shows what discovery found.
            Console.WriteLine(arpEntry == null ? "DiscoverDevice: this machine's ARP table has no entry" : string.Format("DiscoverDevice({0}): {1}, Address {2}", arpEntry[3], discovery.DiscoverDevice(), discovery.Address));
            Console.WriteLine();
            Console.WriteLine("Log: {0}", logFile);
        }

        private static void PrintIdentity(IHPDevice device)
        {
            if (device == null)
            {
                Console.WriteLine("  (no device)");
                return;
            }
            // {0,-30} left-aligns each property name in a 30-character column so the values line
            // up.
            Console.WriteLine("  {0,-30}{1}", "Class", device.GetType().Name);
            Console.WriteLine("  {0,-30}{1}", "PrinterFriendlyName", device.PrinterFriendlyName);
            Console.WriteLine("  {0,-30}{1}", "PrinterDriverName", device.PrinterDriverName);
            Console.WriteLine("  {0,-30}{1}", "PortName", device.PortName);
            Console.WriteLine("  {0,-30}{1}", "IsNetworkConnected", device.IsNetworkConnected);
            Console.WriteLine("  {0,-30}{1}", "Address", device.Address);
            Console.WriteLine("  {0,-30}{1}", "MacAddress", device.MacAddress);
            Console.WriteLine("  {0,-30}{1}", "MakeAndModel", device.MakeAndModel);
            Console.WriteLine("  {0,-30}{1}", "MakeAndModelBase", device.MakeAndModelBase);
            Console.WriteLine("  {0,-30}{1}", "MakeAndModelFirmwareDownload", device.MakeAndModelFirmwareDownload);
            Console.WriteLine("  {0,-30}{1}", "SerialNumber", device.SerialNumber);
            Console.WriteLine("  {0,-30}{1:yyyy-MM-dd}", "FwRevision", device.FwRevision);
            Console.WriteLine("  {0,-30}{1}", "ProductNumber", device.ProductNumber);
            Console.WriteLine("  {0,-30}{1}", "ServiceID", device.ServiceID);
            Console.WriteLine("  {0,-30}{1}", "DeviceState", device.DeviceState);
            Console.WriteLine("  {0,-30}{1}", "IsDevicePasswordSet", device.IsDevicePasswordSet);
            Console.WriteLine("  {0,-30}{1}", "IsDeviceFWUpdateReady", device.IsDeviceFWUpdateReady);
            Console.WriteLine("  {0,-30}{1}", "IsEPrintCapable", device.IsEPrintCapable);
            Console.WriteLine("  {0,-30}{1}", "ePrintOptInUrl", device.ePrintOptInUrl);
        }

        /// <summary>
        /// GETs the document and prints the status code and the body's first element line.
        /// </summary>
        private static void Fetch(string transport, IHttpCommunication communication, string url)
        {
            // The request is built with only a path, so the communication object supplies the
            // host, port or channel.
            HttpResponse response = communication.HttpGetRequest(new HttpRequest(url));
            string body = response.ResponseStringData ?? string.Empty;
            // The pattern removes declarations and comments non-greedily, and Singleline lets a
            // comment span lines. For example, "<?xml version=\"1.0\"?>\n<!-- x -->\n<Root>\n
            // <A/>" becomes "<Root>\n  <A/>" after Trim.
            string first = Regex.Replace(body, @"<\?.*?\?>|<!--.*?-->", string.Empty, RegexOptions.Singleline).Trim();
            int end = first.IndexOf('\n');
            Console.WriteLine("GET {0} via {1}: {2}, {3} bytes", url, transport, response.ResponseCode, body.Length);
            // When the text has no newline, the whole remaining text is printed, which is an empty
            // line for an empty body.
            Console.WriteLine("  {0}", end < 0 ? first : first.Substring(0, end).TrimEnd());
        }
    }
}
