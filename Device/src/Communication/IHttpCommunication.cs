using System.IO.Ports;
using System.Collections.Generic;
using System.Net.Sockets;
using Com.HP.App.HPTools.LogTools;
using HPStreams = Com.HP.App.Device.HPHTTPProxy.HPStreams;
using Com.HP.App.Device.HPHTTPProxy;


namespace Com.HP.App.Device.Communication
{
    /// <summary>
    /// This interface is the base (abstract) class for HTTP communication 
    /// protocol implementations
    /// 
    /// The class is an abstract class.  The child class must supply implementations
    /// for
    /// HttpGetRequest (perform http get request over implemented communication)
    /// HttpPostRequest (perform http post request over implemented communication)
    /// </summary>
    public abstract class IHttpCommunication
    {
        /// <summary>
        /// These settings are filled in by the caller after construction. Implementations read them
        /// on each request, so they should be set before the first call.
        /// </summary>
        public DeviceConnectionType ConnectionType
        {
            set;
            get;
        }

        public string PortName
        {
            set;
            get;
        }

        // List containing IP addresses to fallback to if the one in the InkSystem object fails
        public List<string> AddressList
        {
            set;
            get;
        }

        // MAC address of device
        public string MacAddress
        {
            set;
            get;
        }

        // HTTP port
        public int TcpPort
        {
            // The value can be written from outside but read only by derived classes.
            set;
            protected get;
        }

        // name of the print queue to use
        public string PrintQueueFriendlyName
        {
            set;
            get;
        }

        // path of the print driver
        public string PrintQueueDriverName
        {
            set;
            get;
        }

        /// <summary>
        /// Implementations return an HttpResponse whose ResponseCode carries transport failures as
        /// well as the device's HTTP status.
        /// </summary>
        public abstract HttpResponse HttpGetRequest(HttpRequest request);

        /// <summary>
        /// Meant for sending several GETs over one connection. The implementation below returns
        /// null if the connection cannot be opened.
        /// </summary>
        public abstract List<HttpResponse> MultipleHttpGetRequests( List<HttpRequest> requests );
        public abstract HttpResponse HttpPostRequest(HttpRequest request);
        public abstract HttpResponse HttpPutRequest(HttpRequest request);
        public abstract HttpResponse HttpDeleteRequest(HttpRequest request);
    }
}
