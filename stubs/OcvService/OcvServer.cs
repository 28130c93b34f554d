// Stand-in for the cartridge verification web service that the Alerts part's CheckerSpotRequest posts to (the
// genuine-cartridge check). It listens on 127.0.0.1 only, reads the posted OCV_XML request and answers
// each cartridge in it from its own data file (cartridges.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace OcvService
{
    /// <summary>
    /// Answers a form POST "OCV_XML=&lt;url-encoded AuthenticationRequest&gt;" with an HTML page holding
    /// &lt;input name="OCV_XML_RESULT" value="&lt;html-encoded reply&gt;"&gt;. The reply has one
    /// Authentication element per Authentication of the request, with the request's Id and a Result
    /// looked up by the cartridge serial number ("x-laserjet-supplyserialnum").
    /// </summary>
    public class OcvServer
    {
        /// <summary>Result for a cartridge the data file does not list.</summary>
        public const string UnknownResult = "UnableToVerify";
        private const string ReplyNamespace = "http://www.vendor.example/schemas/imaging/ljs/authenticationresponse/2010/04/27";

        private readonly Dictionary<string, string> _results = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private HttpListener _listener;
        private Thread _thread;

        /// <summary>
        /// Reads the cartridges and their results from the data file (default: OcvService.cartridges.xml
        /// beside this assembly).
        /// </summary>
        public OcvServer(string dataFile = null)
        {
            if (dataFile == null)
                dataFile = Path.Combine(Path.GetDirectoryName(typeof(OcvServer).Assembly.Location), "OcvService.cartridges.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(dataFile);
            foreach (XmlElement cartridge in doc.GetElementsByTagName("Cartridge"))
                _results[cartridge.GetAttribute("SerialNumber")] = cartridge.GetAttribute("Result");
        }

        /// <summary>The port listened on (the chosen one when Start was given 0).</summary>
        public int Port { get; private set; }

        /// <summary>The address to give the program: it appends "&amp;cc=..&amp;lang=..", so it carries a query.</summary>
        public string Url
        {
            get { return "http://127.0.0.1:" + Port + "/CVP-WebPublic/Client2?ver=0001"; }
        }

        /// <summary>
        /// Starts serving on 127.0.0.1; port 0 takes any free port.
        /// </summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            _thread = new Thread(Serve);
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Stops serving.
        /// </summary>
        public void Stop()
        {
            if (_listener != null)
                _listener.Close();
            _listener = null;
        }

        private void Serve()
        {
            HttpListener listener = _listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string body;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    string page = Answer(body);
                    Reply(context.Response, (int)(page == null ? HttpStatusCode.BadRequest : HttpStatusCode.OK), page ?? "No OCV_XML request.");
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("OcvService: " + ex.Message);
                    Reply(context.Response, (int)HttpStatusCode.BadRequest, "Unreadable OCV_XML request.");
                }
            }
        }

        private static void Reply(HttpListenerResponse response, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = "text/html; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// Returns the reply page for a form body, or null when the body has no OCV_XML field.
        /// </summary>
        public string Answer(string formBody)
        {
            string requestXml = null;
            foreach (string field in formBody.Split('&'))
            {
                if (field.StartsWith("OCV_XML=", StringComparison.Ordinal))
                    requestXml = WebUtility.UrlDecode(field.Substring("OCV_XML=".Length));
            }
            if (requestXml == null)
                return null;

            XmlDocument request = new XmlDocument();
            request.XmlResolver = null;
            request.LoadXml(requestXml.Trim());

            XmlDocument reply = new XmlDocument();
            XmlElement root = reply.CreateElement("AuthenticationResponse", ReplyNamespace);
            reply.AppendChild(root);
            XmlElement list = reply.CreateElement("AuthenticationList", ReplyNamespace);
            root.AppendChild(list);
            int count = 0;
            foreach (XmlElement authentication in request.GetElementsByTagName("Authentication"))
            {
                string serial = null;
                foreach (XmlElement data in authentication.GetElementsByTagName("VerificationData"))
                {
                    if (data.GetAttribute("type") == "x-laserjet-supplyserialnum")
                        serial = data.InnerText.Trim();
                }
                string result;
                if (serial == null || !_results.TryGetValue(serial, out result))
                    result = UnknownResult;

                XmlElement answer = reply.CreateElement("Authentication", ReplyNamespace);
                answer.SetAttribute("Id", authentication.GetAttribute("Id"));
                XmlElement resultElement = reply.CreateElement("Result", ReplyNamespace);
                resultElement.InnerText = result;
                answer.AppendChild(resultElement);
                list.AppendChild(answer);
                count++;
                Console.WriteLine("OcvService: cartridge {0} ({1}): {2}", authentication.GetAttribute("Id"), serial, result);
            }

            return "<html><head><title>Cartridge check</title></head><body>\r\n"
                + "<p>Cartridge check (stand-in service): " + count + " cartridge(s) checked.</p>\r\n"
                + "<form><input type=\"hidden\" name=\"OCV_XML_RESULT\" value=\""
                + WebUtility.HtmlEncode(reply.OuterXml) + "\"/></form>\r\n</body></html>";
        }
    }
}
