using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Xml;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.HPTools.LogTools;

namespace Com.HP.App.Device.Devices
{
    /// <summary>
    /// Common part of the device classes that SupportedDeviceList.xml names (written for this
    /// project; the original device classes are not in the repo). Requests go to the
    /// IHttpCommunication that LocalDevices hands over; the print-queue identity comes from that
    /// object, and the printer's identity from one identity document of the printer, which each
    /// protocol subclass locates and reads.
    /// </summary>
    public abstract class DeviceBase : IHPDevice
    {
        #region Data Members

        /// <summary>
        /// Logger handed over by LocalDevices.
        /// </summary>
        protected readonly ILogger m_logger;

        /// <summary>
        /// Transport to the printer.
        /// </summary>
        protected IHttpCommunication m_httpCommunication;

        /// <summary>
        /// Password sent with every request that carries none of its own; null when not set.
        /// </summary>
        private string m_password;

        /// <summary>
        /// True once the identity document has been read.
        /// </summary>
        private bool m_identityRead;

        /// <summary>
        /// Identity values, filled in by ReadIdentity; a value missing from the document stays
        /// null or false.
        /// </summary>
        protected string m_makeAndModel;
        protected string m_makeAndModelBase;
        protected string m_makeAndModelFirmwareDownload;
        protected string m_serialNumber;
        protected DateTime? m_fwRevision;
        protected string m_productNumber;
        protected string m_serviceId;
        protected string m_macAddress;
        protected bool m_isEPrintCapable;
        protected string m_ePrintOptInUrl;
        protected bool m_isDeviceFWUpdateReady;

        #endregion

        #region Constructors

        /// <summary>
        /// LocalDevices creates the device with its logger and sets HttpCommunication after.
        /// </summary>
        protected DeviceBase(ILogger logger)
        {
            m_logger = logger;
        }

        #endregion

        #region Protocol specific members

        /// <summary>
        /// URL of the document that holds the printer's identity; null when the printer does not
        /// tell it. This document is also the one a device password protects.
        /// </summary>
        protected abstract string IdentityDocumentUrl { get; }

        /// <summary>
        /// Fills the identity fields from the identity document.
        /// </summary>
        protected abstract void ReadIdentity(XmlDocument document);

        #endregion

        #region Queue identity

        public IHttpCommunication HttpCommunication
        {
            set
            {
                m_httpCommunication = value;
                m_identityRead = false;
            }
        }

        /// <summary>
        /// Network and WSD connections are network connections; USB is not.
        /// </summary>
        public bool IsNetworkConnected
        {
            get { return m_httpCommunication.ConnectionType != DeviceConnectionType.USB; }
        }

        public string PrinterFriendlyName
        {
            get { return m_httpCommunication.PrintQueueFriendlyName; }
        }

        public string PrinterDriverName
        {
            get { return m_httpCommunication.PrintQueueDriverName; }
        }

        public string PortName
        {
            get { return m_httpCommunication.PortName; }
        }

        /// <summary>
        /// The first address of the communication object's list; null for a USB printer.
        /// </summary>
        public string Address
        {
            get
            {
                List<string> addresses = m_httpCommunication.AddressList;
                return (addresses != null && addresses.Count > 0) ? addresses[0] : null;
            }
        }

        /// <summary>
        /// The MAC address held by the communication object: the port monitor's hardware address,
        /// or the one StoreMacAddress read from the printer.
        /// </summary>
        public string MacAddress
        {
            get { return m_httpCommunication.MacAddress; }
        }

        /// <summary>
        /// Reads the identity document again and keeps the MAC address it holds; false when the
        /// printer does not tell one.
        /// </summary>
        public bool StoreMacAddress()
        {
            m_identityRead = false;
            EnsureIdentity();
            if (string.IsNullOrEmpty(m_macAddress))
            {
                m_logger.LogInfo(string.Format("No MAC address from {0}", PrinterFriendlyName),
                                 LogMessageType.Normal);
                return false;
            }
            m_httpCommunication.MacAddress = m_macAddress;
            return true;
        }

        #endregion

        #region Printer identity

        public string MakeAndModelBase
        {
            get { EnsureIdentity(); return m_makeAndModelBase; }
        }

        public string MakeAndModel
        {
            get { EnsureIdentity(); return m_makeAndModel; }
        }

        public string MakeAndModelFirmwareDownload
        {
            get { EnsureIdentity(); return m_makeAndModelFirmwareDownload; }
        }

        public string SerialNumber
        {
            get { EnsureIdentity(); return m_serialNumber; }
        }

        public DateTime? FwRevision
        {
            get { EnsureIdentity(); return m_fwRevision; }
        }

        public string ProductNumber
        {
            get { EnsureIdentity(); return m_productNumber; }
        }

        public string ServiceID
        {
            get { EnsureIdentity(); return m_serviceId; }
        }

        /// <summary>
        /// Ready when the printer answers the request for its identity document (an answer that
        /// asks for a password counts).
        /// </summary>
        public DeviceState DeviceState
        {
            get
            {
                string code = GetResponseCode(null);
                return ("200".Equals(code) || "401".Equals(code)) ? DeviceState.Ready : DeviceState.NotReady;
            }
        }

        public bool IsDeviceFWUpdateReady
        {
            get { EnsureIdentity(); return m_isDeviceFWUpdateReady; }
        }

        public bool IsEPrintCapable
        {
            get { EnsureIdentity(); return m_isEPrintCapable; }
        }

        /// <summary>
        /// Null unless the printer can print what is e-mailed to it.
        /// </summary>
        public string ePrintOptInUrl
        {
            get { EnsureIdentity(); return m_isEPrintCapable ? m_ePrintOptInUrl : null; }
        }

        #endregion

        #region Password

        /// <summary>
        /// Sent with the device's own requests and with every forwarded request that has none.
        /// </summary>
        public string DevicePassword
        {
            set { m_password = value; }
        }

        /// <summary>
        /// True when the printer asks for a password (401) for its identity document.
        /// </summary>
        public bool IsDevicePasswordSet
        {
            get { return "401".Equals(GetResponseCode(null)); }
        }

        /// <summary>
        /// True when the printer gives its identity document for this password.
        /// </summary>
        public bool TryDevicePassword(string passwd)
        {
            return "200".Equals(GetResponseCode(passwd ?? string.Empty));
        }

        #endregion

        #region Transport

        /// <summary>
        /// Opens a TCP connection to Address at the given port and writes the data.
        /// </summary>
        public void SendRawDataToDevice(byte[] data, int tcpPort)
        {
            using (TcpClient client = new TcpClient(Address, tcpPort))
            using (NetworkStream stream = client.GetStream())
            {
                stream.Write(data, 0, data.Length);
            }
        }

        public HttpResponse HttpGetRequest(HttpRequest request)
        {
            return m_httpCommunication.HttpGetRequest(WithPassword(request));
        }

        public List<HttpResponse> MultipleHttpGetRequests(List<HttpRequest> requests)
        {
            requests.ForEach(request => WithPassword(request));
            return m_httpCommunication.MultipleHttpGetRequests(requests);
        }

        public HttpResponse HttpPostRequest(HttpRequest request)
        {
            return m_httpCommunication.HttpPostRequest(WithPassword(request));
        }

        public HttpResponse HttpPutRequest(HttpRequest request)
        {
            return m_httpCommunication.HttpPutRequest(WithPassword(request));
        }

        public HttpResponse HttpDeleteRequest(HttpRequest request)
        {
            return m_httpCommunication.HttpDeleteRequest(WithPassword(request));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Gives a request without a password of its own the device password, if one is set.
        /// </summary>
        private HttpRequest WithPassword(HttpRequest request)
        {
            if (m_password != null && !request.PasswordSet)
            {
                request.Password = m_password;
            }
            return request;
        }

        /// <summary>
        /// Reads the identity document once; a printer that did not answer is asked again next
        /// time.
        /// </summary>
        private void EnsureIdentity()
        {
            if (m_identityRead)
            {
                return;
            }
            XmlDocument document = GetDocument(IdentityDocumentUrl);
            if (document != null)
            {
                ReadIdentity(document);
                m_identityRead = true;
            }
        }

        /// <summary>
        /// Response code of a GET of the identity document with the given password (none when
        /// null); null when the printer does not tell where that document is.
        /// </summary>
        private string GetResponseCode(string password)
        {
            string url = IdentityDocumentUrl;
            if (url == null)
            {
                return null;
            }
            HttpRequest request = new HttpRequest(url);
            if (password != null)
            {
                request.Password = password;
            }
            return m_httpCommunication.HttpGetRequest(request).ResponseCode;
        }

        /// <summary>
        /// GETs a document with the device password; null when the URL is null, the printer does
        /// not answer 200 or the answer is no XML.
        /// </summary>
        protected XmlDocument GetDocument(string url)
        {
            if (url == null)
            {
                return null;
            }
            HttpResponse response = HttpGetRequest(new HttpRequest(url));
            if (!"200".Equals(response.ResponseCode) || response.ResponseData == null)
            {
                m_logger.LogError(string.Format("GET {0} answered {1}", url, response.ResponseCode),
                                  LogMessageType.Normal);
                return null;
            }
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(response.ResponseStringData);
                return document;
            }
            catch (XmlException e)
            {
                m_logger.LogError(string.Format("{0} is no XML: {1}", url, e.Message),
                                  LogMessageType.Normal);
                return null;
            }
        }

        /// <summary>
        /// Text of the first element with this local name, whatever its namespace; null when
        /// there is none.
        /// </summary>
        protected static string ReadText(XmlNode node, string localName)
        {
            XmlNode element = node.SelectSingleNode(string.Format(".//*[local-name()='{0}']", localName));
            return element == null ? null : element.InnerText.Trim();
        }

        /// <summary>
        /// True when the element holds "true"; false when it is missing or holds anything else.
        /// </summary>
        protected static bool ReadBool(XmlNode node, string localName)
        {
            bool value;
            return bool.TryParse(ReadText(node, localName), out value) && value;
        }

        /// <summary>
        /// The element's date (e.g. 2011-03-15); null when it is missing or no date.
        /// </summary>
        protected static DateTime? ReadDate(XmlNode node, string localName)
        {
            DateTime value;
            if (DateTime.TryParse(ReadText(node, localName), CultureInfo.InvariantCulture,
                                  DateTimeStyles.None, out value))
            {
                return value;
            }
            return null;
        }

        #endregion
    }
}
