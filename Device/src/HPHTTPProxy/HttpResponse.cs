/*
 * Holds a parsed HTTP reply: the status version, code and message, a header table and the raw
 * body. It is built either from a bare response code or from header lines whose first entry is the
 * status line.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.Text;

namespace Com.HP.App.Device.HPHTTPProxy
{
    public class HttpResponse
    {
        protected Hashtable _headers;

        /// <summary>
        /// Only ResponseCode is set here. _headers stays null, so Headers returns null and header
        /// lookups have no table.
        /// </summary>
        public HttpResponse(string responseCode) 
        {
            ResponseCode = responseCode;
        }
        public HttpResponse(string[] headers) 
        {
            _headers = new Hashtable();
            AddHeaders(headers);
        }
        public HttpResponse( string[] headers, byte[] responseData) 
        {
            _headers = new Hashtable();
            ResponseData = responseData;
            AddHeaders(headers);
        }

        /// <summary>
        /// headers[0] is split on spaces, so "HTTP/1.1 200 OK" gives version HTTP/1.1, code 200 and
        /// message OK. Each later line is split at its first colon, with the key upper-cased and
        /// the value trimmed, so "Content-Length:0" stores CONTENT-LENGTH = "0". A line with no
        /// colon becomes a key with an empty value, empty lines are skipped, and a repeated key
        /// keeps the last value.
        /// </summary>
        private void AddHeaders(string[] headers)
        {
            string[] tokens = headers[0].Split(new char[]{' '});
            ResponseVersion = tokens[0];
            ResponseCode = tokens[1];
            if (tokens.Length > 2)
            {
                ResponseCodeMessage = tokens[2];
            }
            for (int i = 1; i < headers.Length; i++)
            {
                int index = headers[i].IndexOf(':');
                string key = string.Empty, val = string.Empty;
                if (index != -1)
                {
                    key = headers[i].Substring(0, index).ToUpper();
                    val = headers[i].Substring(index+1).Trim();
                }
                else
                {
                    key = headers[i];
                }

                if (!key.Equals(string.Empty))
                {
                    _headers[key] = val;
                }
            }
        }

        #region Properties

        public Hashtable Headers
        {
            get { return _headers; }
        }

        public System.Collections.ICollection HeaderValues
        {
            get { return _headers.Values; }
        }

        /// <summary>
        /// Keys are stored upper-case and Hashtable lookup is case-sensitive, so pass an upper-case
        /// key such as "LOCATION".
        /// </summary>
        public string GetHeaderValue(string key)
        {
            return (string)_headers[key];
        }

        public string ResponseVersion { get; private set; }

        public string ResponseCode { get; private set; }

        public string ResponseCodeMessage { get; private set; }

        public string ResponseLocation 
        { 
            get
            {
                return GetHeaderValue("LOCATION");
            }
        }

        public byte[] ResponseData { get; private set; }

        /// <summary>
        /// Decodes the whole body as UTF-8, or returns null when there is no body.
        /// </summary>
        public string ResponseStringData
        {
            get
            {
                if (ResponseData != null)
                {
                    return System.Text.Encoding.UTF8.GetString( ResponseData);
                }
                return null;
            }
        }
        #endregion
    }
}
