using System.IO;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.HPHTTPProxy;
using Xunit;

namespace Tests.Device
{
    public class SimulatorTests
    {
        [Fact]
        public void PostThenGetThenDelete()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            var sim = new HttpCommunicationSimulator();
            Assert.Equal("200", sim.HttpPostRequest(new HttpRequest("/simtest/a.xml", "<a/>")).ResponseCode);
            Assert.Equal("<a/>", System.Text.Encoding.UTF8.GetString(sim.HttpGetRequest(new HttpRequest("/simtest/a.xml")).ResponseData));
            Assert.Equal("200", sim.HttpDeleteRequest(new HttpRequest("/simtest/a.xml", HttpRequest.MethodFilter.Delete)).ResponseCode);
            Assert.Equal("404", sim.HttpGetRequest(new HttpRequest("/simtest/a.xml")).ResponseCode);
        }
    }
}
