using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Com.HP.App.HPTools.LogTools;

namespace Com.HP.App.Device.Communication
{
    /// <summary>
    /// Simulated HTTP communication with a printer, which answers GET requests
    /// with the contents of local files, stores what is POSTed or PUT (a PUT of the same
    /// document is merged into it), deletes, and asks writes for the printer's password.
    /// </summary>
    public class HttpCommunicationSimulator : IHttpCommunication
    {
        #region Constructors

        /// <summary>
        /// No state is held; every request is answered from the file system relative to the current
        /// directory.
        /// </summary>
        public HttpCommunicationSimulator()
        {
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// HTTP GET request.
        /// </summary>
        /// <param name="request">The request to send to the printer.</param>
        /// <returns>The response received from the printer.</returns>
        public override Com.HP.App.Device.HPHTTPProxy.HttpResponse HttpGetRequest(Com.HP.App.Device.HPHTTPProxy.HttpRequest request)
        {
            // A request URL of "/status.xml" maps to the file "status.xml".
            Com.HP.App.Device.HPHTTPProxy.HttpResponse response = null;

            // Strip off the leading '/'
            string fileName = request.Url.Substring(1);

            // The supplies-ordering document (the owner's ordering details) is read, like a write,
            // only with the printer's password.
            if (Path.GetFileName(fileName) == "ShopForSupplies.xml" && !Authorized(request))
            {
                return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 401 Unauthorized", "Content-Length:0" }, new byte[0]);
            }

            // See if the "file" exists 
            if (File.Exists(fileName))
            {
                // Create a FileInfo for the file so we know how many bytes it is
                // e.g. to put in the content length header.
                FileInfo fileInfo = new System.IO.FileInfo(fileName);

                // Read the file into a byte array for use as the web content
                byte[] fileBytes = new byte[fileInfo.Length];

                // A read error is only written to the console; fileBytes is already allocated, so
                // the response is still 200 with a partly zeroed body.
                try
                {
                    using (FileStream fs = System.IO.File.OpenRead(fileName))
                    {

                        // Each loop pass adds the bytes read so far; a read that returns 0 before
                        // the end would keep the loop spinning.
                        int bytesRead = fs.Read(fileBytes, 0, (int)fileInfo.Length);

                        while (bytesRead < fileInfo.Length)
                        {
                            bytesRead = bytesRead + fs.Read(fileBytes, bytesRead, (int)fileInfo.Length - bytesRead);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Console.WriteLine will appear in the Output console of VS
                    Console.WriteLine("Exception reading file: {0}", exception.Message);
                }


                // If we did read the bytes from the file, return an OK Response
                // with the requested "file" as the contents.
                if (fileBytes != null)
                {
                    // Create the response with a success code and content length
                    response = new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 200 OK", "Content-Length:" + fileInfo.Length }, fileBytes);
                }
                else
                {
                    // We must've had a problem reading the file, return internal server error
                    response = new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 500 Server Error" });
                }
            }
            else
            {
                // The file doesn't exist, return not found
                response = new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 404 Not Found" });
            }

            // return the (hopefully) success response
            return response;
        }

        /// <summary>
        /// HTTP GET requests.
        /// </summary>
        /// <param name="requests">The requests to send to the printer.</param>
        /// <returns>The responses received from the printer.</returns>
        public override List<Com.HP.App.Device.HPHTTPProxy.HttpResponse> MultipleHttpGetRequests(List<Com.HP.App.Device.HPHTTPProxy.HttpRequest> requests)
        {
            // Requests are answered in order, one response per request in the same position.
            List<Com.HP.App.Device.HPHTTPProxy.HttpResponse> responses = new List<Com.HP.App.Device.HPHTTPProxy.HttpResponse>();

            // Process the http requests
            requests.ForEach(request => responses.Add(this.HttpGetRequest(request)));

            // return the responses
            return responses;
        }

        /// <summary>
        /// Stores the request body as the "file" the URL names, as a device stores a tree it is sent.
        /// A post to a form page (a URL ending in .html, e.g. /hp/device/set_config.html) also
        /// applies its key=value pairs to the documents beside it, as a printer takes settings
        /// from a form (see ApplyForm).
        /// </summary>
        public override Com.HP.App.Device.HPHTTPProxy.HttpResponse HttpPostRequest(Com.HP.App.Device.HPHTTPProxy.HttpRequest request)
        {
            if (!Authorized(request))
            {
                return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 401 Unauthorized", "Content-Length:0" }, new byte[0]);
            }
            string fileName = request.Url.Substring(1);
            try
            {
                string directory = Path.GetDirectoryName(fileName);
                if (directory.Length > 0)
                {
                    Directory.CreateDirectory(directory);
                }
                File.WriteAllText(fileName, request.Body ?? string.Empty);
                if (fileName.EndsWith(".html"))
                {
                    ApplyForm(directory, request.Body ?? string.Empty);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception writing file: {0}", exception.Message);
                return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 500 Server Error" });
            }
            return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 200 OK", "Content-Length:0" }, new byte[0]);
        }

        /// <summary>
        /// Sets each key=value pair (URL-encoded, joined by '&amp;') into the .xml documents of the
        /// folder: a key names the element whose name, after the names of the elements that hold
        /// it below the root, it is (PlainMediaTypeFusing is PrintModes/PlainMediaType/Fusing). Keys
        /// no document has are left alone.
        /// </summary>
        private static void ApplyForm(string directory, string body)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            foreach (string pair in body.Split('&').Where(p => p.Contains("=")))
            {
                string[] keyValue = pair.Split(new[] { '=' }, 2);
                pairs[keyValue[0]] = Uri.UnescapeDataString(keyValue[1].Replace('+', ' '));
            }
            foreach (string file in Directory.GetFiles(directory.Length > 0 ? directory : ".", "*.xml"))
            {
                XmlDocument document = new XmlDocument { PreserveWhitespace = true };
                document.Load(file);
                bool changed = false;
                foreach (XmlElement element in document.DocumentElement.SelectNodes(".//*").OfType<XmlElement>().Where(e => !e.ChildNodes.OfType<XmlElement>().Any()))
                {
                    string key = element.LocalName;
                    for (XmlNode parent = element.ParentNode; parent != document.DocumentElement; parent = parent.ParentNode)
                    {
                        key = parent.LocalName + key;
                    }
                    if (pairs.ContainsKey(key))
                    {
                        element.InnerText = pairs[key];
                        changed = true;
                    }
                }
                if (changed)
                {
                    // As a printer serves it: UTF-8 with no byte-order mark.
                    File.WriteAllText(file, document.OuterXml);
                }
            }
        }

        /// <summary>
        /// A PUT of a document with the root element of the stored one changes the stored
        /// document as a printer takes new settings (see Merge); any other PUT replaces the
        /// "file" the same way a POST stores it.
        /// </summary>
        public override Com.HP.App.Device.HPHTTPProxy.HttpResponse HttpPutRequest(Com.HP.App.Device.HPHTTPProxy.HttpRequest request)
        {
            if (!Authorized(request))
            {
                return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 401 Unauthorized", "Content-Length:0" }, new byte[0]);
            }
            string fileName = request.Url.Substring(1);
            XmlDocument stored = new XmlDocument { PreserveWhitespace = true };
            XmlDocument body = new XmlDocument();
            try
            {
                stored.Load(fileName);
                body.LoadXml(request.Body);
            }
            catch (Exception)
            {
                return HttpPostRequest(request);
            }
            if (stored.DocumentElement.LocalName != body.DocumentElement.LocalName
                || stored.DocumentElement.NamespaceURI != body.DocumentElement.NamespaceURI)
            {
                return HttpPostRequest(request);
            }
            Merge(stored.DocumentElement, body.DocumentElement);
            File.WriteAllText(fileName, stored.OuterXml);
            return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 200 OK", "Content-Length:0" }, new byte[0]);
        }

        /// <summary>
        /// Puts each child element of the body into the stored element: an element without
        /// children replaces the text of the stored one of its name in the same position among
        /// those of its name (e.g. the entries of a group); an element with children is
        /// merged into the stored one of its name, or, where the stored element or the body has
        /// several of that name (e.g. one per cartridge), into the one whose first child element
        /// has the same text (e.g. the cartridge's colour). An element the stored document lacks
        /// is added.
        /// </summary>
        private static void Merge(XmlElement stored, XmlElement body)
        {
            foreach (XmlElement change in body.ChildNodes.OfType<XmlElement>())
            {
                List<XmlElement> same = stored.ChildNodes.OfType<XmlElement>()
                    .Where(e => e.LocalName == change.LocalName && e.NamespaceURI == change.NamespaceURI).ToList();
                XmlElement key = change.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                XmlElement target = key != null ? same.FirstOrDefault() : same.ElementAtOrDefault(body.ChildNodes.OfType<XmlElement>()
                    .TakeWhile(e => e != change).Count(e => e.LocalName == change.LocalName && e.NamespaceURI == change.NamespaceURI));
                if (key != null && (same.Count > 1 || body.ChildNodes.OfType<XmlElement>().Count(e => e.LocalName == change.LocalName) > 1))
                {
                    target = same.FirstOrDefault(e => e.ChildNodes.OfType<XmlElement>().Any(c => c.LocalName == key.LocalName && c.InnerText == key.InnerText));
                }
                if (target == null)
                {
                    stored.AppendChild(stored.OwnerDocument.ImportNode(change, true));
                }
                else if (key == null)
                {
                    target.InnerText = change.InnerText;
                }
                else
                {
                    Merge(target, change);
                }
            }
        }

        /// <summary>
        /// Removes the "file" the URL names; 404 when there is none.
        /// </summary>
        public override Com.HP.App.Device.HPHTTPProxy.HttpResponse HttpDeleteRequest(Com.HP.App.Device.HPHTTPProxy.HttpRequest request)
        {
            if (!Authorized(request))
            {
                return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 401 Unauthorized", "Content-Length:0" }, new byte[0]);
            }
            string fileName = request.Url.Substring(1);
            if (!File.Exists(fileName))
            {
                return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 404 Not Found" });
            }
            File.Delete(fileName);
            return new Com.HP.App.Device.HPHTTPProxy.HttpResponse(new string[] { "HTTP/1.1 200 OK", "Content-Length:0" }, new byte[0]);
        }

        /// <summary>
        /// A printer whose SecurityDyn.xml (beside the document written) holds a password (the
        /// base64 of its UTF-8 bytes) takes a write only with that password: Basic authorization
        /// with an empty user name. With no password set every write (and guarded read) is taken.
        /// </summary>
        private static bool Authorized(Com.HP.App.Device.HPHTTPProxy.HttpRequest request)
        {
            string security = Path.Combine(Path.GetDirectoryName(request.Url.Substring(1)), "SecurityDyn.xml");
            if (!File.Exists(security))
            {
                return true;
            }
            XmlDocument document = new XmlDocument();
            document.Load(security);
            XmlNode password = document.DocumentElement.SelectSingleNode("*[local-name()='Password']");
            if (password == null || password.InnerText.Trim().Length == 0)
            {
                return true;
            }
            string digest = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(":" + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(password.InnerText.Trim()))));
            return request.Request.Split(new string[] { "\r\n" }, StringSplitOptions.None).Contains("Authorization:Basic " + digest);
        }

        #endregion
    }
}
