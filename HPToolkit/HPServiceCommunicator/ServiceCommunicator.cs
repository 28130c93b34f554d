namespace HPServiceCommunicator
{
    /// <summary>
    /// One HTTP request to a printer through the device service.
    /// </summary>
    public class DeviceRequest
    {
        public DeviceRequest(string url, string body, string password, int timeout)
        {
            Url = url;
            Body = body;
            Password = password;
            Timeout = timeout;
        }

        /// <summary>
        /// A request with the default timeout.
        /// </summary>
        public DeviceRequest(string url, string body, string password) : this(url, body, password, -1)
        {
        }

        public string Url { get; private set; }
        public string Body { get; private set; }
        public string Password { get; private set; }

        /// <summary>
        /// Milliseconds; -1 is the transport's default.
        /// </summary>
        public int Timeout { get; private set; }
    }

    /// <summary>
    /// A printer's answer: its HTTP status code and body.
    /// </summary>
    public class DeviceResponse
    {
        /// <summary>
        /// HTTP status codes; any other code the printer answers is carried as its number.
        /// </summary>
        public enum ResponseCodeEnum
        {
            ResponseCode_Ok = 200,
            ResponseCode_Created = 201,
            ResponseCode_Accepted = 202,
            ResponseCode_Connection_Failure = 904
        }

        public ResponseCodeEnum ResponseCode { get; set; }
        public byte[] ResponseBuffer { get; set; }
    }

    /// <summary>
    /// Types shared by the device service and its clients.
    /// </summary>
    public class ServiceCommunicator
    {
        public enum ConnectionState
        {
            ConnectionState_Device_Connect,
            ConnectionState_Device_Disconnect
        }

        public enum EventTypes
        {
            Alerts,
            FaxRecvToPC,
            FaxArchived
        }

        /// <summary>
        /// Called by the service when a subscribed event happens on a printer.
        /// </summary>
        public delegate bool EventingCallBack(EventingPacket.SubPacket packet);
    }

    /// <summary>
    /// Events the service reports.
    /// </summary>
    public class EventingPacket
    {
        public class SubPacket
        {
            public SubPacket(string deviceGuid, ServiceCommunicator.EventTypes eventType)
            {
                DeviceGuid = deviceGuid;
                EventType = eventType;
            }

            public string DeviceGuid { get; private set; }
            public ServiceCommunicator.EventTypes EventType { get; private set; }
        }
    }
}
