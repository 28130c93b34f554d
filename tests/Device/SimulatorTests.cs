/*
 * These tests exercise the HTTP communication simulator, which serves requests from files under
 * the current directory. Each test uses a fresh DeviceFolder, so requests map onto copies of the
 * stub files. The tests cover GET with its Content-Length header, 404 for missing files, PUT that
 * writes the body, DELETE that removes the file, and how a PUT with repeated elements is stored.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.HPHTTPProxy;
using Xunit;

namespace Tests.Device
{
    public class SimulatorTests
    {
        [Fact]
        public void AnswersFromTheCurrentFolderWith404PutAndDelete()
        {
            using (new DeviceFolder())
            {
                var sim = new HttpCommunicationSimulator();
                HttpResponse found = sim.HttpGetRequest(new HttpRequest("/DevMgmt/DiscoveryTree.xml"));
                Assert.Equal(File.ReadAllBytes("DevMgmt/DiscoveryTree.xml"), found.ResponseData);
                // The Content-Length header holds the file's byte count as decimal text.
                Assert.Equal(found.ResponseData.Length.ToString(), found.GetHeaderValue("CONTENT-LENGTH"));

                HttpResponse missing = sim.HttpGetRequest(new HttpRequest("/DevMgmt/Missing.xml"));
                Assert.Equal("404", missing.ResponseCode);
                Assert.Null(missing.ResponseData);

                // The PUT body becomes the file's content.
                HttpRequest put = new HttpRequest("/DevMgmt/ProductStatusDyn.xml", HttpRequest.MethodFilter.Put) { Body = "<b/>" };
                Assert.Equal("200", sim.HttpPutRequest(put).ResponseCode);
                Assert.Equal("<b/>", File.ReadAllText("DevMgmt/ProductStatusDyn.xml"));

                Assert.Equal("404", sim.HttpDeleteRequest(new HttpRequest("/DevMgmt/Missing.xml", HttpRequest.MethodFilter.Delete)).ResponseCode);
                // Deleting an existing file answers 200 and removes it; a missing file answers
                // 404.
                Assert.Equal("200", sim.HttpDeleteRequest(new HttpRequest("/DevMgmt/ProductStatusDyn.xml", HttpRequest.MethodFilter.Delete)).ResponseCode);
                Assert.False(File.Exists("DevMgmt/ProductStatusDyn.xml"));
            }
        }

        [Fact]
        public void PutMergesRepeatedElementsByPosition()
        {
            using (new DeviceFolder())
            {
                HttpRequest put = new HttpRequest("/FaxMgmt/FaxPhoneBookDyn.xml", HttpRequest.MethodFilter.Put)
                {
                    Body = "<FaxPhoneBookDyn xmlns=\"http://www.devices.example/schemas/ledm/2010/01/01\"><FaxPhoneBookEntry><IDNumber>5</IDNumber>"
                        + "<GroupEntry>3</GroupEntry><GroupEntry>2</GroupEntry><GroupEntry>1</GroupEntry></FaxPhoneBookEntry></FaxPhoneBookDyn>"
                };
                Assert.Equal("200", new HttpCommunicationSimulator().HttpPutRequest(put).ResponseCode);
                XmlDocument stored = new XmlDocument();
                stored.Load("FaxMgmt/FaxPhoneBookDyn.xml");
                // The stored file keeps the order 3, 2, 1, matching repeated elements by position;
                // local-name() matches them whatever their namespace.
                Assert.Equal(new[] { "3", "2", "1" }, stored.SelectNodes("//*[local-name()='GroupEntry']").Cast<XmlNode>().Select(n => n.InnerText));
            }
        }
    }
}
