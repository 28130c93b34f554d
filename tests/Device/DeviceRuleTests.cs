/*
 * These tests pin down the low-level rules that device communication depends on. They cover how
 * HttpResponse splits the status line and headers, how HttpProxy reads bodies from a canned
 * stream, which MAC address forms discovery accepts, and how the device list simulator fills in
 * the registry. The simulator test writes its own DeviceSimulator.xml into a temporary
 * DeviceFolder and records registry writes through MemoryRegistry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.HP.App.Device.DeviceSearch;
using Com.HP.App.Device.Discovery;
using Com.HP.App.Device.HPHTTPProxy;
using Xunit;

namespace Tests.Device
{
    /// <summary>
    /// The rules the device jobs rest on: HTTP parsing, MAC address forms, the simulator's
    /// registry substitutions.
    /// </summary>
    public class DeviceRuleTests
    {
        [Fact]
        public void HttpResponseParsesStatusLineAndHeaders()
        {
            // The lines test trimming ("text/xml "), a header with no space after the colon,
            // case-insensitive duplicates, a line with no colon and a closing blank line.
            HttpResponse response = new HttpResponse(new[] { "HTTP/1.1 404 Not Found", "Content-Type: text/xml ", "location:/a.xml",
                                                              "X-Dup: 1", "x-dup: 2", "NoColon", "" });
            // Only the first word after the code is kept as the message: "Not", not "Not Found".
            Assert.Equal(new[] { "HTTP/1.1", "404", "Not" }, new[] { response.ResponseVersion, response.ResponseCode, response.ResponseCodeMessage });
            Assert.Equal("text/xml", response.GetHeaderValue("CONTENT-TYPE"));
            Assert.Equal("/a.xml", response.ResponseLocation);
            // The two X-Dup lines differ only in case and become one header; the later value, "2",
            // wins.
            Assert.Equal("2", response.GetHeaderValue("X-DUP"));
            Assert.Equal("", response.GetHeaderValue("NoColon"));
            // Four headers remain: Content-Type, location, the merged X-Dup, and NoColon with an
            // empty value.
            Assert.Equal(4, response.Headers.Count);
            Assert.Null(response.ResponseStringData);

            // A single string is taken as just a response code, and no header table is built.
            HttpResponse codeOnly = new HttpResponse("904");
            Assert.Equal("904", codeOnly.ResponseCode);
            Assert.Null(codeOnly.Headers);
        }

        /// <summary>
        /// Runs one GET for /a.xml over a stream that replays the given reply, and returns the
        /// proxy so the test can inspect the parsed response and any read error.
        /// </summary>
        private static HttpProxy Receive(string reply, out HttpProxyReturnValue result)
        {
            HttpProxy proxy = new HttpProxy();
            result = proxy.DoRequest(new CannedStream(reply), new HttpRequest("/a.xml").Request);
            return proxy;
        }

        [Fact]
        public void HttpProxyReadsContentLengthAndChunkedBodies()
        {
            HttpProxyReturnValue result;
            // Content-Length 5 stops the read after "hello", so ", more" is ignored.
            Assert.Equal("hello", Receive("HTTP/1.1 200 OK\r\nContent-Length: 5\r\n\r\nhello, more", out result).Response.ResponseStringData);
            Assert.Equal(HttpProxyReturnValue.Success, result);

            // Chunk sizes are hex: 5 reads "hello", B (11) reads ", chunked!!", and 0 ends the
            // body; "Connection: close" turns the result into SuccessClose.
            HttpProxy chunked = Receive("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\nConnection: close\r\n\r\n5\r\nhello\r\nB\r\n, chunked!!\r\n0\r\n\r\n", out result);
            Assert.Equal("hello, chunked!!", chunked.Response.ResponseStringData);
            Assert.Equal(HttpProxyReturnValue.SuccessClose, result);

            // A reply with neither a length nor chunking yields no body data.
            Assert.Null(Receive("HTTP/1.1 200 OK\r\n\r\nno length", out result).ResponseData);

            // A declared length of 50 with only 5 bytes present ends as a read exception with a
            // message.
            HttpProxy shortBody = Receive("HTTP/1.1 200 OK\r\nContent-Length: 50\r\n\r\nshort", out result);
            Assert.Equal(HttpProxyReturnValue.ReadException, result);
            Assert.Contains("Read exception", shortBody.ReadExceptionMsg);
        }

        [Fact]
        public void IsValidMacAcceptsDashColonAndBareHexForms()
        {
            DeviceDiscovery discovery = new DeviceDiscovery(null, DeviceFolder.Logger);
            // Separators are removed and letter case is kept, so dashed upper case and
            // colon-separated lower case each give 12 hex digits in their own case.
            Assert.Equal("001B78E3CBE5", discovery.IsValidMAC("00-1B-78-E3-CB-E5"));
            Assert.Equal("001b78e3cbe5", discovery.IsValidMAC("00:1b:78:e3:cb:e5"));
            Assert.Equal("001B78E3CBE5", discovery.IsValidMAC("001B78E3CBE5"));
            Assert.Equal("001B78E3CBE5", discovery.IsValidMAC("MAC 00-1B-78-E3-CB-E5"));   // the address ends the text
            // Each input is rejected with an empty string: null, empty, five groups, a trailing
            // space, space separators, a non-hex "G", and mixed separators.
            foreach (string invalid in new[] { null, "", "00-1B-78-E3-CB", "00-1B-78-E3-CB-E5 ", "00 1B 78 E3 CB E5", "001B78E3CBEG", "00-1B:78-E3:CB-E5" })
                Assert.Equal("", discovery.IsValidMAC(invalid));
            Assert.Null(discovery.GetIPAddress("not a MAC"));
        }

        [Fact]
        public void DeviceListSimulatorSubstitutesPortAndFriendlyNameInRegistryEntries()
        {
            using (new DeviceFolder())
            {
                // Registry paths, keys and values use ##portName## and ##friendlyName##
                // placeholders, which the simulator replaces with each Device element's
                // attributes.
                File.WriteAllText("DeviceSimulator.xml",
                    "<DeviceSimulator xmlns='http://www.hp.com/schemas/imaging/con/devicesimulator/2010/04/29'>" +
                    "<Device friendlyName='Q1' portName='USB007' isSimulated='true'><SetRegistryInfo>" +
                    "<RegKey type='sz'><Hive>LocalMachine</Hive><Path>P\\##friendlyName##\\##portName##</Path><Key>k</Key><Value>##portName## of ##friendlyName##</Value></RegKey>" +
                    "<RegKey type='multiString'><Hive>CurrentUser</Hive><Path>M\\##portName##</Path><Key>m</Key><Value>##friendlyName##</Value><Value>##portName##</Value></RegKey>" +
                    "<RegKey type='dWord'><Hive>LocalMachine</Hive><Path>D\\##friendlyName##</Path><Key>d</Key><Value>42</Value></RegKey>" +
                    "</SetRegistryInfo></Device>" +
                    "<Device friendlyName='Q2' portName='IP_127.0.0.1'><SetRegistryInfo /></Device></DeviceSimulator>");
                MemoryRegistry registry = new MemoryRegistry();
                List<IDeviceList.DeviceInstance> instances = new DeviceListSimulator(DeviceFolder.Logger, registry).GetDeviceInstanceList();

                // Writes follow the RegKey order; the multi-string's two values are joined with
                // '|', and the dWord is stored as 42.
                Assert.Equal(new[] { @"LocalMachine\P\Q1\USB007\k=USB007 of Q1", @"CurrentUser\M\USB007\m=Q1|USB007", @"LocalMachine\D\Q1\d=42" }, registry.Sets);
                // Q2 has no isSimulated attribute and reads as False; its empty SetRegistryInfo
                // adds no writes.
                Assert.Equal(new[] { "Q1 True", "Q2 False" }, instances.Select(i => i.FriendlyName + " " + i.IsSimulated));
            }
        }
    }
}
