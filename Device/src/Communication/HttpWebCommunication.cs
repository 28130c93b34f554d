/*
 * Sends HTTP requests to a printer over a TCP connection. The raw request text is handed to an
 * IHttpProxy, which returns the parsed response. GET, POST, PUT and DELETE all go through one
 * private path that opens a stream, runs the request and disposes the stream, while
 * MultipleHttpGetRequests runs a whole batch over one stream. The target is Address, which is
 * taken from AddressList on first use or set by DiscoverDevice from the MAC address. A connection
 * or proxy failure comes back as a response with code "904" rather than as an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.HP.App.Device.Discovery;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.Device.HPHTTPProxy.HPStreams;

namespace Com.HP.App.Device.Communication
{
    public class HttpWebCommunication : IHttpCommunication
    {
        #region Data Members

        private ILogger m_logger;
        private IDeviceDiscovery m_deviceDiscovery;
        /// <summary>
        /// The proxy keeps the reply of its last DoRequest in Response, so that property is read
        /// right after each call, before another request goes through the same proxy.
        /// </summary>
        private IHttpProxy m_httpProxy;

        #endregion

        #region Constructors

        public HttpWebCommunication(ILogger logger, IDeviceDiscovery deviceDiscovery, IHttpProxy httpProxy)
        {
            m_logger = logger;
            m_deviceDiscovery = deviceDiscovery;
            m_httpProxy = httpProxy;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null when requests is null or empty or when no connection can be opened.
        /// Otherwise it returns one response per request, in order. The connection timeout of the
        /// first request applies to the whole batch.
        /// </summary>
        public override List<HttpResponse> MultipleHttpGetRequests(List<HttpRequest> requests)
        {
            if (requests != null && requests.Count > 0)
            {
                Stream stream;
                HttpResponse connectionResponse = OpenConnection(out stream, requests[0].ConnectionTimeout);
                if (("200".Equals(connectionResponse.ResponseCode)) && (stream != null))
                {
                    // The stream is disposed only after the last request, so every request in the
                    // batch shares one connection.
                    using (stream)
                    {
                        List<HttpResponse> responses = new List<HttpResponse>(requests.Count);
                        foreach (HttpRequest request in requests)
                        {
                            // A failed request adds a "904" response in its place.
                            HttpProxyReturnValue httpProxyResult = m_httpProxy.DoRequest(stream, request.Request);
                            if ((httpProxyResult == HttpProxyReturnValue.Success) || (httpProxyResult == HttpProxyReturnValue.SuccessClose))
                                responses.Add(m_httpProxy.Response);
                            else
                                responses.Add(new HttpResponse("904"));
                        }
                        return responses;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// All four verb methods pass the request unchanged to HandleHttpRequest, so anything that
        /// tells them apart must already be in request.Request.
        /// </summary>
        public override HttpResponse HttpGetRequest(HttpRequest request)
        {
            return HandleHttpRequest(request);
        }

        public override HttpResponse HttpPostRequest(HttpRequest request)
        {
            return HandleHttpRequest(request);
        }

        public override HttpResponse HttpPutRequest(HttpRequest request)
        {
            return HandleHttpRequest(request);
        }

        public override HttpResponse HttpDeleteRequest(HttpRequest request)
        {
            return HandleHttpRequest(request);
        }

        /// <summary>
        /// Looks up the printer's current IP address from MacAddress. On success, AddressList is
        /// replaced by a one-item list holding that address and Address is set, so later
        /// connections go there. It returns false and changes nothing when MacAddress is null, when
        /// the lookup gives null or empty, or when the lookup throws; a thrown exception is logged.
        /// </summary>
        public bool DiscoverDevice()
        {
            bool discoveredDevice = false;

            if (MacAddress != null)
            {
                try
                {
                    string discoveredAddress = m_deviceDiscovery.GetIPAddress(MacAddress);
                    if (!String.IsNullOrEmpty(discoveredAddress))
                    {
                        AddressList = new List<string>();
                        AddressList.Add(discoveredAddress);
                        Address = discoveredAddress;
                        discoveredDevice = true;
                    }  
                }
                catch (Exception exception)
                {
                    m_logger.LogError(string.Format("Exception discoverying device: {0}", exception.Message), LogMessageType.TraceFileOnly);
                }
            }

            return discoveredDevice;
        }

        #endregion

        #region Properties

        public string Address { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Opens a fresh connection for each request. If opening fails, the 904 response from
        /// OpenConnection is returned. Otherwise the proxy's response is returned, or 904 when
        /// DoRequest reports neither Success nor SuccessClose.
        /// </summary>
        private HttpResponse HandleHttpRequest(HttpRequest request)
        {
            Stream stream;
            HttpResponse response = OpenConnection(out stream, request.ConnectionTimeout);
            if (("200".Equals(response.ResponseCode)) && (stream != null))
            {
                using (stream)
                {
                    HttpProxyReturnValue httpProxyResult = m_httpProxy.DoRequest(stream, request.Request);
                    if ((httpProxyResult == HttpProxyReturnValue.Success) || (httpProxyResult == HttpProxyReturnValue.SuccessClose))
                        response = m_httpProxy.Response;
                    else
                        response = new HttpResponse("904");
                }
            }

            return response;
        }

        /// <summary>
        /// Resolves the address, timeout and port, then opens a TcpStream. It returns a "200"
        /// response with the open stream, or "904" with ioStream left null, and callers check both.
        /// </summary>
        private HttpResponse OpenConnection(out Stream ioStream, int connectionTimeout)
        {
            ioStream = null;

            // Open the stream
            if (this.Address == null)
            {
                if ((AddressList == null) || (AddressList[0] == null))
                {
                    // Programmer error.  We should never get here.
                    return new HttpResponse("904");
                }
                else
                {
                    this.Address = AddressList[0];
                }
            }

            // A connection timeout of 0 is turned into -1 before it reaches TcpStream; any other
            // value passes through unchanged.
            int timeout = -1;
            if (connectionTimeout != 0)
            {
                timeout = connectionTimeout;
            }

            // A TcpPort of 0 means the default HTTP port. For example, TcpPort 0 gives port 80 and
            // TcpPort 8080 gives port 8080.
            int port = 80;
            if (TcpPort != 0)
            {
                port = TcpPort;
            }

            try
            {
                ioStream = new TcpStream(this.Address, port, timeout);
                return new HttpResponse("200");
            }
            catch (Exception exception)
            {
                m_logger.LogError("Network I/O exception: " + exception.Message, LogMessageType.TraceFileOnly);
                return new HttpResponse("904");
            }
        }

        #endregion
    }
}
