/*
 * Sends one XML request to a remote verification server by HTTP POST and turns its reply into
 * AuthenticationResponse objects. The caller builds it with the request XML, calls SendRequest,
 * then polls RequestStatus. The status stays Requesting until the response callback, the 30-second
 * timeout callback or AbortRequest moves it to Completed, Error, Timeout or Aborted. After
 * Completed, ParseResponse loads the raw reply into a WebBrowser control and pulls the result XML
 * out of a form field. Authentications reads the XML that ParseResponse stored, so it must come
 * after it. The raw reply text stays available through CheckerSpotOffer.
 */
using System;
using System.Xml;
using System.IO;
using System.Net;
using System.Text;
using System.Management;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using Microsoft.Win32;
using Com.HP.App.HPTools.HPDebug;
using static Com.HP.App.HPTools.Preferences;
using Com.HP.HPXML.Mapper;

namespace Com.HP.App.Alerts
{
    ///<summary>
    /// This class is used to
    /// 1> build the request
    /// 2> send the request to the checkerspot
    /// 3> receive the response from the Checkerspot
    /// 4> build Authentication Response list 
    public class CheckerSpotRequest
    {
        /// <summary>
        /// Holds the request created by SendRequest; BeginGetResponse and RespCallback use it, and
        /// aborts go through the copy kept in _currentRequestState.
        /// </summary>
        private HttpWebRequest webRequest;
        /// <summary>
        /// Starts as the request XML, and SendRequest replaces it with the encoded POST body.
        /// SendRequest is therefore meant to run once per instance, since a second call would
        /// URL-encode the already encoded body again.
        /// </summary>
        private string buffer;
        // request status
        CheckerSpotRequestStatus requestStatus;
        // This is the response return from checkerspot
        private string checkerSpotResponse;
        // This is the response return from checkerspot new
        private string checkerSpotOffer;

        // save current request state
        private CheckerSpotRequestState _currentRequestState;

        [DllImport("kernel32.dll", EntryPoint = "GetGeoInfo", CharSet = CharSet.Auto)]
        private static extern int GetGeoInfo(uint GeoId, uint Geotype, StringBuilder lpGeoData, int cchData, int langid);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="content"></param>
        public CheckerSpotRequest(string content)
        {
            // Unknown is not Requesting, so a caller polling for the end of a request must call
            // SendRequest first.
            requestStatus = CheckerSpotRequestStatus.Unknown;
            this.buffer = content;
        }
        /// <summary>
        /// Return the request status
        /// </summary>
        public CheckerSpotRequestStatus RequestStatus
        {
            get
            {
                return requestStatus;
            }
        }
        /// <summary>
        /// Return a list of authentications for each supply
        /// </summary>
        /// <returns></returns>
        public ArrayList Authentications()
        {
            // Entries are added only for complete Authentication elements; the returned list may
            // be empty but is never null.
            ArrayList authOCVList = new ArrayList();
            try
            {
                // load checkerspot response into xmldom
                XmlDocument xmlDom = new XmlDocument();
                // A null XmlResolver keeps LoadXml from fetching external DTDs or entities named
                // in the server reply.
                xmlDom.XmlResolver = null;
                // checkerSpotResponse is set only by ParseResponse. If that was not called or
                // found no result field, the value is null, LoadXml throws and the catch below
                // returns the empty list.
                xmlDom.LoadXml(checkerSpotResponse);
                // get each authentication element
                XmlNodeList authenList = xmlDom.GetElementsByTagName("Authentication");
                foreach (XmlNode aAutenNode in authenList)
                {
                    // extract attribute name and value
                    string id = null;
                    string result = null;
                    XmlAttributeCollection attrCollection = aAutenNode.Attributes;
                    // The Id is taken only when the element carries exactly one attribute and that
                    // attribute is named Id. Any extra attribute leaves id null, so the whole
                    // entry is dropped.
                    if (attrCollection.Count == 1
                        && attrCollection[0].Name == "Id")
                    {
                        id = attrCollection[0].Value;
                    }
                    // extract the authenticationResult value
                    XmlNodeList childNodeList = aAutenNode.ChildNodes;
                    // Only direct children are checked, so a nested Result is not seen; if several
                    // Result children exist, the last one wins.
                    foreach (XmlNode aChildNode in childNodeList)
                    {
                        if (aChildNode.Name == "Result")
                        {
                            result = aChildNode.InnerText;
                        }
                    }
                    // Both parts are required; for example, an Authentication element with an Id
                    // but no Result child adds nothing.
                    if (id != null && result != null)
                    {
                        AuthenticationResponse aAuthRes = new AuthenticationResponse(id, result);
                        authOCVList.Add(aAuthRes);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part way through is logged, and the entries collected before it are
                // still returned.
                DebugOutput.WriteLine("Exception in CheckerSpotRequest:Authentications() - Error = " + ex.Message, 3);
            }
            return authOCVList;
        }
        ///<summary>
        /// contains the checkerspot response payload 
        ///
        public string CheckerSpotOffer
        {
            // Null until RespCallback stores the trimmed reply body; SendRequest resets it to null
            // at the start of each request.
            get
            {
                return checkerSpotOffer;
            }
        }
        ///<summary>
        /// Send the buffer to the checkerspot
        /// 
        /// The buffer should follow the grammar
        /// [POST data]            =    request_data [ "&" response_data ]
        /// request_data           =    key "=" value
        /// response_data          =    "OCV_XML_RESULT=" value
        public void SendRequest()
        {
            // Clearing both results first means a failed request leaves no data from an earlier
            // request on this instance.
            checkerSpotResponse = null;
            checkerSpotOffer = null;
            // build the requestData
            buffer = "OCV_XML=" + HttpUtility.UrlEncode(buffer);
            // ContentLength below must equal this byte count rather than the string length; after
            // UrlEncode the text is ASCII, so the two agree.
            byte[] requestData = Encoding.UTF8.GetBytes(buffer);
            // send the message
            Stream newStream = null;            
            try
            {
                // use async request to avoid blocking on createRequest - casuing OCV agent can't  abort.
                requestStatus = CheckerSpotRequestStatus.Requesting;

                // The URL is chosen in this order: a registry override, then the manifest value,
                // then the built-in default. Every path ends with cc and lang query parameters.
                string checkerspotUrl = GetServerURLFromRegistry();
                if (checkerspotUrl != null && checkerspotUrl.Length > 0)
                {
                    // The parameters are appended with '&', so a configured URL must already
                    // contain a query string; for example, one ending in ?ver=1 becomes
                    // ?ver=1&cc=…&lang=….
                    checkerspotUrl += ("&cc="+OCVXmlRequest.GetCountryCode() + "&lang="+OCVXmlRequest.GetLanguage());
                    DebugOutput.WriteLine("CheckerSpotRequest:SendRequest() Use registgry url:  " + checkerspotUrl, 3);
                }
                else if (Manifest.OCV_Checkerspot_URL!=null && Manifest.OCV_Checkerspot_URL.Length > 0)
                {
                    checkerspotUrl = Manifest.OCV_Checkerspot_URL;
                    checkerspotUrl += ("&cc=" + OCVXmlRequest.GetCountryCode() + "&lang=" + OCVXmlRequest.GetLanguage());
                    DebugOutput.WriteLine("CheckerSpotRequest:SendRequest() Use manifest url:  " + checkerspotUrl, 3);
                }
                else
                {
                    checkerspotUrl = "https://checkerspot.example/CVP-WebPublic/Client2?ver=0001&cc=" + OCVXmlRequest.GetCountryCode() + "&lang=" + OCVXmlRequest.GetLanguage();
                }
                DebugOutput.WriteLine("CheckerSpotRequest:SendRequest() final Url:  " + checkerspotUrl, 3);
                webRequest = (HttpWebRequest)WebRequest.Create( checkerspotUrl);
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.Method = "POST";
                webRequest.ContentLength = requestData.Length;
                // Writing the body is synchronous; only the wait for the response is asynchronous.
                newStream = webRequest.GetRequestStream();
                newStream.Write(requestData, 0, requestData.Length);
                newStream.Close();
                // On success the status is still Requesting here, because BeginGetResponse returns
                // at once and the callbacks set the final status later.
                BeginGetResponse();
            }
            catch (WebException err)
            {
                DebugOutput.WriteLine(" CheckerSpotRequest encounter error = {0}", 3, err);
                // Any failure before the response phase ends the request with Error, which stops
                // the caller's polling loop at once.
                requestStatus = CheckerSpotRequestStatus.Error;
            }
            catch (Exception err)
            {
                DebugOutput.WriteLine(" CheckerSpotRequest encounter error = {0}", 3, err.Message);
                requestStatus = CheckerSpotRequestStatus.Error;
            }
            finally
            {
                if (newStream != null)
                {
                    newStream.Close();
                }
            }
        }
        ////////////////////////////////////////////////////
        // Asych method
        //
        private void BeginGetResponse()
        {
            try
            {
                // start the asynchronous request
                CheckerSpotRequestState requestState = new CheckerSpotRequestState();
                // The state object carries the request into RespCallback through AsyncState, and
                // _currentRequestState lets AbortRequest and TimeoutCallback reach the same
                // request.
                requestState.request = webRequest;
                // save the request state in case we are forced to cancel
                // abort the API request if it's taking too long
                _currentRequestState = requestState;

                // The wait registered below watches this result's handle for 30000 ms, once only.
                // If the response completes first, TimeoutCallback runs with timedOut false and
                // does nothing; otherwise it runs with timedOut true and aborts.
                IAsyncResult result =
                    (IAsyncResult)webRequest.BeginGetResponse(new AsyncCallback(RespCallback), requestState);

                // this line implements the timeout, if there is a timeout, the callback fires and the request becomes aborted
                ThreadPool.RegisterWaitForSingleObject(
                    result.AsyncWaitHandle, new WaitOrTimerCallback(TimeoutCallback), requestState, 
                    30000, true);
            }
            catch (WebException err)
            {
                DebugOutput.WriteLine(err.Message, 3);
                DebugOutput.WriteLine(err.Status.ToString(), 3);                
                // Error replaces Requesting, so the caller stops waiting.
                requestStatus = CheckerSpotRequestStatus.Error;
            }
            catch (Exception err)
            {
                DebugOutput.WriteLine(err.Source, 3);
                DebugOutput.WriteLine(err.Message, 3);
                requestStatus = CheckerSpotRequestStatus.Error;
            }
        }
        /// <summary>
        /// Runs on a pool thread when the response arrives or the request is aborted; after an
        /// abort, EndGetResponse throws and the catch below writes Error.
        /// </summary>
        private void RespCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                CheckerSpotRequestState requestState = (CheckerSpotRequestState)asynchronousResult.AsyncState;
                // End the operation.
                HttpWebRequest myHttpWebRequest = requestState.request;
                requestState.response = (HttpWebResponse)myHttpWebRequest.EndGetResponse(asynchronousResult);
                Stream streamResponse = requestState.response.GetResponseStream();
                StreamReader streamRead = new StreamReader(streamResponse);
                // The body is stored before Completed is set, so a caller that sees Completed can
                // read it in ParseResponse.
                checkerSpotOffer = streamRead.ReadToEnd().Trim();
                streamRead.Close();
                requestStatus = CheckerSpotRequestStatus.Completed;
            }
            catch (WebException err)
            {
                DebugOutput.WriteLine(err.Message, 3);
                DebugOutput.WriteLine(err.Status.ToString(), 3);                                
                requestStatus = CheckerSpotRequestStatus.Error;
            }
            catch (Exception err)
            {               
                DebugOutput.WriteLine(err.Source, 3);
                DebugOutput.WriteLine(err.Message, 3);
                requestStatus = CheckerSpotRequestStatus.Error;
            }
        }
        /// <summary>
        /// Does nothing until BeginGetResponse has stored a request state, so an abort during
        /// SendRequest's body write leaves the status unchanged.
        /// </summary>
        public  void AbortRequest()
        {
            if (_currentRequestState != null)
            {
                _currentRequestState.request.Abort();
                requestStatus = CheckerSpotRequestStatus.Aborted;
            }
        }
        ///<summary>
        /// Parse this response
        ///   set the parsed responce and return 
        ///   true:  No error occured
        ///   false: Otherwise
        ///
        public bool ParseResponse()
        {
            // The reply is an HTML page; a WebBrowser control parses it so its input elements can
            // be searched by name.
            WebBrowser browser = new WebBrowser();
            browser.DocumentText = checkerSpotOffer;
            // DoEvents pumps messages on the calling thread so the control can finish loading; the
            // loop ends only when ReadyState reaches Complete.
            do
            {
                Application.DoEvents();
            }
            while (browser.ReadyState != WebBrowserReadyState.Complete);
            DebugOutput.WriteLine("-------------------BeginResponseFromCheckerSpot-----------", 3);
            DebugOutput.WriteLine(browser.DocumentText, 3);
            DebugOutput.WriteLine("-------------------EndResponseFromCheckerSpot-----------", 3);
            HtmlDocument aDoc = browser.Document;
            if (aDoc != null)
            {
                HtmlElementCollection elements = aDoc.GetElementsByTagName("input");
                foreach (HtmlElement element in elements)
                {
                    string name = element.GetAttribute("name");
                    // The first input named OCV_XML_RESULT wins; its value attribute holds the
                    // HTML-escaped result XML that Authentications later loads.
                    if (name != null && name.Length != 0 && name.Equals("OCV_XML_RESULT"))
                    {
                        // the value of the name attribute is OCV_XML_RESULT
                        // the next element is the output we need
                        string aResult = element.GetAttribute("value");
                        // HtmlDecode turns entity escapes such as &lt; back into '<', so the
                        // stored text is XML again.
                        checkerSpotResponse = HttpUtility.HtmlDecode(aResult);
                        return true;
                    }
                }
            }
            // No document or no matching input means there is no result XML, and
            // checkerSpotResponse stays null as SendRequest left it.
            return false;
        }
        // Abort the request if the timer fires.
        private void TimeoutCallback(object state, bool timedOut)
        {
            // timedOut is false when the response finished within 30000 ms; only a real timeout
            // aborts the request and records Timeout.
            if (timedOut)
            {
                DebugOutput.WriteLine("TimeoutCallback is called", 3);         
                if (_currentRequestState != null)
                {                    
                    _currentRequestState.request.Abort();
                    requestStatus = CheckerSpotRequestStatus.Timeout;
                    DebugOutput.WriteLine("Set status to timeout", 3);                                             
                }
            }
        }
        /// <summary>
        /// Exposed as Public for testing only.
        /// </summary>
        public void HtmlEncode()
        {
            // Read from a file.
            string str = File.ReadAllText("value.xml");
            // HtmlEncode the string.
            string encodedString = HttpUtility.HtmlEncode(str);
            // Write the HtmlEncode-d string to a file.
            File.WriteAllText("Encoded.txt", encodedString);
        }

        private string ReadFromFile(string filename)
        {
            TextReader reader = File.OpenText(filename);
            string line = null;
            StringBuilder content = new StringBuilder();
            while ((line = reader.ReadLine()) != null)
            {
                // remove leading and trailing
                line = line.Trim();
                content.Append(line);
            }
            reader.Close();
            return content.ToString();
        }
        ///<summary>
        /// Return local development URL if it's configred in the registry
        ///   
        private string GetServerURLFromRegistry()
        {
            // Returns the URL value of a test-server subkey under HKEY_LOCAL_MACHINE, or null when
            // the subkey or the value is missing. SendRequest treats null or empty as no override.
            string url = null;
            DebugOutput.WriteLine("GetServerURLFromRegistry():LocalMachine key=SOFTWARE\\MellaDor\\StatusAlerts\\CheckerspotTestServer", 3);
            RegistryKey key = Registry.LocalMachine;
            key = key.OpenSubKey("SOFTWARE\\MellaDor\\StatusAlerts\\CheckerspotTestServer");
            if (key != null)
            {
                DebugOutput.WriteLine("GetServerURLFromRegistry(): reg is not null", 3);                            
                // GetValue returns an object, so whatever value type is stored is turned into text
                // with ToString.
                object tmpObj = key.GetValue("URL");
                if (tmpObj != null)
                {
                    url = tmpObj.ToString();
                    DebugOutput.WriteLine("GetServerURLFromRegistry(): obj is not null - url ="+url, 3);                            
                }
            }
            return url;
        }
    }
}
