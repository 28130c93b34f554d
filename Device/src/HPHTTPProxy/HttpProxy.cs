/*
 * Sends one raw HTTP request string over a caller-supplied stream and parses the reply. DoRequest
 * clears the per-request fields and calls HandleHttpRequest, which runs InitProxy (wrap the
 * stream, split the request line), SendHttpRequest (write the UTF-8 bytes) and
 * ReceiveHttpResponse. That last step reads headers up to the blank line, records content length,
 * chunking, location and close as bits in _actionResult, and then reads the body according to
 * those bits. Write and read failures arrive wrapped in WriteException and ReadException, which
 * DoRequest maps to HttpProxyReturnValue codes. Results stay in fields behind the properties, so
 * an instance holds only its latest request.
 */
namespace Com.HP.App.Device.HPHTTPProxy {
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    using Com.HP.App.HPTools.LogTools;

    public class HttpProxy : IHttpProxy {
        /// <summary>
        /// The stream actually used for I/O: the caller's FileStream or null as given, and anything
        /// else wrapped in a BufferedStream by InitProxy.
        /// </summary>
        protected System.IO.Stream _streams;
        protected string _theRequest;
        protected bool _bHttp1_0;
        /// <summary>
        /// Set from the response's Connection header; DoRequest turns it into SuccessClose.
        /// </summary>
        protected bool _connectionClosed;
        protected string _requestMethod;
        protected string _requestURL;
        protected Encoding _charEncoding;
        protected string _readExceptionMsg;
        protected string _writeExceptionMsg;
        protected string _request;
        protected HttpResponse _response;
        protected byte[] _responseData;
        /// <summary>
        /// Accumulates the response as it is read: header text, each body block decoded as UTF-8,
        /// and chunk size lines. Each DoRequest creates a new one.
        /// </summary>
        protected StringBuilder _rawResponse;
        private DataWriteEventHandler _dataWriteHandler;
        private DataReadEventHandler _dataReadHandler;

        /// <summary>
        /// Lock-free subscribe: combines onto a snapshot and swaps it in with CompareExchange,
        /// retrying if another thread changed the field in between, so concurrent adds are not
        /// lost. The remove accessor and the DataRead accessors use the same loop.
        /// </summary>
        public event DataWriteEventHandler DataWrite {
            add {
                DataWriteEventHandler current = this._dataWriteHandler;
                DataWriteEventHandler previous;
                do {
                    previous = current;
                    DataWriteEventHandler combined = (DataWriteEventHandler) System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<DataWriteEventHandler>(ref _dataWriteHandler, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                DataWriteEventHandler current = this._dataWriteHandler;
                DataWriteEventHandler previous;
                do {
                    previous = current;
                    DataWriteEventHandler removed = (DataWriteEventHandler) System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<DataWriteEventHandler>(ref _dataWriteHandler, removed, previous);
                } while ((object)current != (object)previous);
            }
        }

        public event DataReadEventHandler DataRead {
            add {
                DataReadEventHandler current = this._dataReadHandler;
                DataReadEventHandler previous;
                do {
                    previous = current;
                    DataReadEventHandler combined = (DataReadEventHandler) System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<DataReadEventHandler>(ref _dataReadHandler, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                DataReadEventHandler current = this._dataReadHandler;
                DataReadEventHandler previous;
                do {
                    previous = current;
                    DataReadEventHandler removed = (DataReadEventHandler) System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<DataReadEventHandler>(ref _dataReadHandler, removed, previous);
                } while ((object)current != (object)previous);
            }
        }

        public HttpProxy() {
            _charEncoding = Encoding.UTF8;
        }

        /// <summary>
        /// Only this constructor stores a logger; with the parameterless one, every log call is
        /// skipped by the null checks.
        /// </summary>
        public HttpProxy(ILogger logger) {
            this._logger = logger;
        }

        public static string ProxyVersion {
            get {
                return _proxyVersion;
            }
        }

        /// <summary>
        /// Returns Success, or SuccessClose when the response asked to close the connection. It
        /// returns WriteException or ReadException after storing the wrapped error's message and
        /// stack trace. Other exception types, such as those from a malformed request line or
        /// Content-Length, propagate to the caller. DataWrite fires here and also inside
        /// SendHttpRequest, so a request that got as far as writing notifies its handlers twice.
        /// </summary>
        public HttpProxyReturnValue DoRequest(System.IO.Stream connection, string request) {
            int threadId = Thread.CurrentThread.ManagedThreadId;
            if (_logger != null) {
                _logger.LogThreadID("**** Entering Proxy DoRequest. ****", threadId, LogMessageType.Entering);
            }

            // Clears the per-request results so the properties do not carry data over from an
            // earlier call.
            HttpProxyReturnValue ret = HttpProxyReturnValue.Success;
            _connectionClosed = false;
            _readExceptionMsg = null;
            _writeExceptionMsg = null;
            _theRequest = null;
            _requestURL = null;
            _response = null;
            _responseData = null;
            _location = null;
            _request = request;
            _rawResponse = new StringBuilder();

            ConnectionEventArgs eventArgs = null;
            try {
                if (_logger != null) {
                    _logger.LogThreadID("Calling HandleHttpRequest", threadId, LogMessageType.Information);
                }

                if (_logger != null) {
                    _logger.LogThreadID("HTTP Request: " + request, threadId, LogMessageType.Information);
                }

                // Null when the headers carried neither chunked nor Content-Length framing, or
                // when a chunked body's first size line was 0.
                _responseData = HandleHttpRequest(connection, request);
                if (_responseData != null) {
                    string logResponse = Encoding.UTF8.GetString(_responseData);
                    if (_logger != null) {
                        _logger.LogThreadID("HTTP Response: " + logResponse, threadId, LogMessageType.Information);
                    }
                }
                else if (_logger != null) {
                    _logger.LogThreadID("HTTP Response is NULL", threadId, LogMessageType.Information);
                }

                // Reached only when headers and body were read without a wrapped failure.
                eventArgs = new ConnectionEventArgs(true);
                if (_connectionClosed) {
                    if (_logger != null) {
                        _logger.LogThreadID("Connection closed in HTTP header.", threadId, LogMessageType.Information);
                    }

                    ret = HttpProxyReturnValue.SuccessClose;
                }
                if (_logger != null) {
                    _logger.LogThreadID("No close in HTTP header.", threadId, LogMessageType.Information);
                }
                // catch write and read exceptions
            }
            catch (WriteException we) {
                System.Console.WriteLine("Failed in HTTPPROXY WriteException");
                eventArgs = new ConnectionEventArgs(false);
                _writeExceptionMsg = String.Format("Write exception occurred: {0}\r\n{1}",
                                                   we.ExceptionInside.Message,
                                                   we.ExceptionInside.StackTrace);
                ret = HttpProxyReturnValue.WriteException;
                if (_logger != null) {
                    _logger.LogThreadID("Failed in HTTPPROXY WriteException.", threadId, LogMessageType.Information);
                }

                if (_logger != null) {
                    _logger.LogThreadID("Write exception message: " + _writeExceptionMsg, threadId, LogMessageType.Information);
                }
            }
            catch (ReadException rte) {
                System.Console.WriteLine("Failed in HTTPPROXY ReadException");
                eventArgs = new ConnectionEventArgs(false);
                _readExceptionMsg = String.Format("Read exception occurred: {0}\r\n{1}",
                                                  rte.ExceptionInside.Message,
                                                  rte.ExceptionInside.StackTrace);
                ret = HttpProxyReturnValue.ReadException;
                if (_logger != null) {
                    _logger.LogThreadID("Failed in HTTPPROXY ReadException.", threadId, LogMessageType.Information);
                }

                if (_logger != null) {
                    _logger.LogThreadID("Read exception message: " + _readExceptionMsg, threadId, LogMessageType.Information);
                }

                // try to salvage whatever we read before we got the exception
                _responseData = rte.DataRead;
            } finally {
                // eventArgs is still null here if an exception other than the two wrapped types
                // escaped, and the handlers then receive null.
                if (null != _dataWriteHandler) {
                    _dataWriteHandler(this, eventArgs);
                }

                if (null != _dataReadHandler) {
                    _dataReadHandler(this, eventArgs);
                }
            }
            if (_logger != null) {
                _logger.LogThreadID("---- Exiting Proxy DoRequest. ----", threadId, LogMessageType.Entering);
            }

            return ret;
        }

        public string Request {
            get {
                return _request;
            }
        }

        public HttpResponse Response {
            get {
                return _response;
            }
        }

        public byte[] ResponseData {
            get {
                return _responseData;
            }
        }

        /// <summary>
        /// Usable only after the first DoRequest, because _rawResponse is created there.
        /// </summary>
        public string RawResponse {
            get {
                return _rawResponse.ToString();
            }
        }

        public string Location {
            get {
                return _location;
            }
        }

        public string ReadExceptionMsg {
            get {
                return _readExceptionMsg;
            }
        }

        public string WriteExceptionMsg {
            get {
                return _writeExceptionMsg;
            }
        }

        /// <summary>
        /// InitProxy must run first. It sets _streams and the request method that
        /// ReceiveHttpResponse tests for HEAD, and it resets the header flags and content length.
        /// </summary>
        protected byte[] HandleHttpRequest(System.IO.Stream connection, string request) {
            InitProxy(connection, request);
            SendHttpRequest(request);

            byte[] httpData = null;

            // get the http response
            httpData = ReceiveHttpResponse();
            return httpData;
        }

        protected void InitProxy(System.IO.Stream connection, string request) {
            _actionResult = 0;
            // -1 marks that no Content-Length has been seen. _actionResult is cleared so flags
            // from the previous response cannot select the wrong body framing.
            _contentLengthValue = -1;

            // Don't wrap the serial stream.
            if (connection is FileStream || connection == null) {
                _streams = connection;
            }
            else {
                // Buffering lets the byte-at-a-time ReadByte calls in header and chunk-size
                // parsing be served from memory instead of one underlying read each.
                _streams = new BufferedStream(connection);
            }

            PickApartRequest(request);

            Encoding charEncoding = Encoding.UTF8;
            SetCharacterEncoding(charEncoding);
        }

        /// <summary>
        /// Splits the first line on single spaces, so the request must contain CRLF and at least
        /// three fields; for 'GET /status HTTP/1.1' the method is GET, the URL is /status and the
        /// version is HTTP/1.1. Without CRLF, Substring gets -1 and throws, and fewer fields throw
        /// on indexing; both propagate out of DoRequest.
        /// </summary>
        protected void PickApartRequest(string request) {
            // Get the request line
            string requestLine = request.Substring(0, request.IndexOf("\r\n"));

            // Get the elements--method, URL, version.
            string[] elements = requestLine.Split(new char[] {
                ' '
            });
            SetRequestMethod(elements[0]);
            SetRequestURL(elements[1]);
            string versionString = elements[2];
            SetHttp1_0(versionString.Equals("Http/1.0"));
            SetRequest(request);
        }

        protected void SetRequestMethod(string method) {
            _requestMethod = method;
        }

        protected string GetRequestMethod() {
            return _requestMethod;
        }

        protected void SetRequestURL(string URL) {
            _requestURL = URL;
        }

        protected void SetHttp1_0(bool isVersion1_0) {
            _bHttp1_0 = isVersion1_0;
        }

        protected void SetRequest(string request) {
            _theRequest = request;
        }

        protected void SetCharacterEncoding(Encoding charEncoding) {
            if (_charEncoding != null) {
                _charEncoding = charEncoding;
            }
        }

        /// <summary>
        /// Encodes the whole request as UTF-8 and writes it in one call. Any failure, including a
        /// null stream, is rethrown as WriteException after DataWrite reports it with a false flag.
        /// </summary>
        protected void SendHttpRequest(string request) {
            int threadId = Thread.CurrentThread.ManagedThreadId;
            if (_logger != null) {
                _logger.LogThreadID("**** Entering SendHttpRequest. ****", threadId, LogMessageType.Entering);
            }
            // Don't let SendHttpRequest send the HTTP request, if it has
            // already been sent.
            if (!(_streams is FileStream)) {
                Encoding ascii = Encoding.UTF8;
                byte[] reqByteArray = ascii.GetBytes(request);
                int byteLength = reqByteArray.Length;
                ConnectionEventArgs eventArgs = null;

                try {
                    if (_logger != null) {
                        _logger.LogThreadID("Performing a streams Write call.", threadId, LogMessageType.Information);
                    }
                    _streams.Write(reqByteArray, 0, byteLength);
                    if (_logger != null) {
                        _logger.LogThreadID("Successfully completed the Write call.", threadId, LogMessageType.Information);
                    }

                    eventArgs = new ConnectionEventArgs(true);
                } catch (Exception e) {
                    eventArgs = new ConnectionEventArgs(false);
                    throw new WriteException(e);
                } finally {
                    if (null != _dataWriteHandler) {
                        _dataWriteHandler(this, eventArgs);
                    }
                }
            }
            if (_logger != null) {
                _logger.LogThreadID("--- Exiting SendHttpRequest. ----", threadId, LogMessageType.Entering);
            }
        }

        /// <summary>
        /// Headers must be read and analysed before the body, because the flags they set choose how
        /// the body is framed. A HEAD request reads no body and stores a fixed placeholder instead.
        /// </summary>
        protected byte[] ReceiveHttpResponse() {
            string[] headers = null;

            // First get the response headers
            headers = ReadHttpResponseHeaders();

            // Then analyze the headers for body info such as body length, 
            // body type, and connection close.
            AnalyzeHttpResponseHeaders(headers);

            // Now how do we read in the body?
            byte[] body;
            if (GetRequestMethod().Equals("HEAD")) {
                // No message body for a head request, so just provide some
                // arbitrary output to make the logger happy and
                // manufacture a Response object.
                body = Encoding.UTF8.GetBytes("HEAD request, no content");
            }
            else {
                body = ReadHttpResponseBody();
            }

            // Assemble the headers and body into the Response object.
            _response = new HttpResponse(headers, body);
            return body;
        }

        /// <summary>
        /// Reads one byte at a time, casting each straight to char, until the block ends with CRLF
        /// CRLF or with CRLF LF. At most 1999 characters fit, and the next byte read throws
        /// ReadException. A stream that ends returns -1, which is stored as U+FFFF and does not end
        /// the loop, so the limit is what stops it.
        /// </summary>
        private string[] ReadHttpResponseHeaders() {
            int defaultSize = 2000;
            char[] parts = new char[defaultSize];
            int i = 0;
            bool readAll = false;
            char expectedChar1 = '\r';
            char expectedChar2 = '\n';

            int c;
            Exception ex;

            while (!readAll) {
                try {
                    c = _streams.ReadByte();
                } catch (Exception e) {
                    throw new ReadException(e);
                }

                if (i == defaultSize - 1) {
                    ex = new System.Exception("HttpProxy.ReadHttpResponseHeaders(): reached limit of header character buffer");
                    throw new ReadException(ex);
                }

                parts[i] = (char)c;
                i++;

                if (i >= 4) {
                    readAll = parts[i - 4].Equals(expectedChar1) &&
                              parts[i - 3].Equals(expectedChar2) &&
                              parts[i - 2].Equals(expectedChar1) &&
                              parts[i - 1].Equals(expectedChar2);

                    if (!readAll) {
                        // Also accepts a final LF without its CR.
                        readAll = parts[i - 3].Equals(expectedChar1) &&
                                  parts[i - 2].Equals(expectedChar2) &&
                                  parts[i - 1].Equals(expectedChar2);
                    }
                }
            }

            string t = new string(parts, 0, i);

            // record the raw response:
            _rawResponse.Append(t);

            // Example: 'HTTP/1.1 200 OK\r\nContent-Length: 5\r\n\r\n' becomes the lines 'HTTP/1.1
            // 200 OK' and 'Content-Length: 5' plus two empty strings. Entry 0 is the status line,
            // which GetHeaderValue skips.
            t = t.Replace("\r", String.Empty);
            string[] headers = t.Split(Environment.NewLine.ToCharArray());

            return headers;
        }

        /// <summary>
        /// Flags accumulate in _actionResult by bitwise OR. Chunked and Content-Length can both be
        /// set, and ReadHttpResponseBody then prefers chunked.
        /// </summary>
        private void AnalyzeHttpResponseHeaders(string[] headers) {
            TestResponseHeaderForContentLength(headers);
            TestResponseHeaderForTransferEncoding(headers);
            TestResponseHeaderForLocation(headers);
            _connectionClosed = TestResponseHeaderForConnectionClose(headers);
        }

        private bool TestResponseHeaderForContentLength(string[] headers) {
            string contentLengthValue = GetHeaderValue(headers, "CONTENT-LENGTH");

            if (contentLengthValue != null) {
                // int.Parse throws on a non-numeric value; that exception is not wrapped and
                // leaves DoRequest.
                _contentLengthValue = int.Parse(contentLengthValue);
                SetHeaderFlags(ACTION_CONTENT_LENGTH);
                return true;
            }
            else {
                return false;
            }
        }

        private bool TestResponseHeaderForTransferEncoding(string[] headers) {
            string testTEChar = "TRANSFER-ENCODING";

            // In Turkish locales the capital 'i'
            // is different (has a dot over it), so the header comparison uses that
            // capital dotted i (\u0130). The other option is to use .ToLower, but
            // that turns into a bug in those locales where the lower case i becomes
            // the same character that the capital i is without a dot, and now
            // the proxy is comparing with the capital i (\u0130). So, depending on 
            // the locale, we construct the TE test string characters.
            string testCulture;
            string testStr;
            testCulture = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (testCulture.ToLower().StartsWith("tr")) {
                testStr = "TRANSFER-ENCOD\u0130NG";
            }
            else {
                testStr = testTEChar;
            }

            // In an en-US culture, 'transfer-encoding: chunked' gives the key TRANSFER-ENCODING
            // and the value 'chunked', which matches after ToUpper.
            string teValue = GetHeaderValue(headers, testStr);

            if (teValue != null && teValue.ToUpper().Equals("CHUNKED")) {
                SetHeaderFlags(ACTION_CHUNKED);
                return true;
            }
            // If neither of the above worked then try the missing upper case T that
            // IO causes.
            else {
                teValue = GetHeaderValue(headers, "-RANSFER-ENCODING");
                if (teValue != null && teValue.ToUpper().Equals("CHUNKED")) {
                    SetHeaderFlags(ACTION_CHUNKED);
                    return true;
                }
            }

            return false;
        }

        private bool TestResponseHeaderForLocation(string[] headers) {
            string teValue = GetHeaderValue(headers, "LOCATION");

            if (teValue != null) {
                // The value is everything after the first colon, trimmed, so later colons stay in
                // it: 'Location: /path:8' yields '/path:8'.
                _location = teValue;
                SetHeaderFlags(ACTION_LOCATION);
                return true;
            }
            else {
                return false;
            }
        }

        private bool TestResponseHeaderForConnectionClose(string[] headers) {
            string connValue = GetHeaderValue(headers, "CONNECTION");

            // Compares case-insensitively by upper-casing, so 'close' and 'Close' both count,
            // while a list such as 'keep-alive, close' does not.
            if (connValue != null && connValue.ToUpper().Equals("CLOSE")) {
                SetHeaderFlags(ACTION_CLOSE_CONNECTION);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the trimmed value of the first line after the status line whose text before its
        /// first colon upper-cases to headerKeyToGet, or null if none does. The key is not trimmed,
        /// so 'Content-Length : 5' gives 'CONTENT-LENGTH ' and misses. A line with no colon uses
        /// the whole line as its key and returns an empty value if it matches.
        /// </summary>
        private string GetHeaderValue(string[] headers, string headerKeyToGet) {
            for (int i = 1; i < headers.Length; i++) {
                int colonLoc = headers[i].IndexOf(':');
                string headerKey = String.Empty;
                string headerValue = String.Empty;
                if (colonLoc != -1) {
                    headerKey = headers[i].Substring(0, colonLoc).ToUpper();
                    headerValue = headers[i].Substring(colonLoc + 1).Trim();
                }
                else {
                    headerKey = headers[i];
                }

                // if key is matched and not empty, return the header value.
                if (!(headerKey.Equals(String.Empty)) && headerKey.Equals(headerKeyToGet)) {
                    return headerValue;
                }
            }

            return null;
        }

        private void SetHeaderFlags(int flag) {
            this._actionResult |= flag;
        }

        /// <summary>
        /// Chunked framing wins over Content-Length when both flags are set; with neither, no body
        /// bytes are read and null is returned. A Content-Length of 0 or less yields an empty
        /// array, and any read failure becomes a ReadException without partial data.
        /// </summary>
        protected byte[] ReadHttpResponseBody() {
            if (IsActionChunked()) {
                return ReadChunkedResponseBody(true);
            }
            else if (IsActionContentLength()) {
                byte[] requestedBytes = null;

                try {
                    // Content Length 0 means that there is nothing to read.
                    if (_contentLengthValue > 0) {
                        requestedBytes = ReadBlock(_contentLengthValue);
                    }
                    else {
                        requestedBytes = new byte[0];
                    }
                } catch (Exception e) {
                    throw new ReadException(e);
                }

                _rawResponse.Append(Encoding.UTF8.GetString(requestedBytes));
                return requestedBytes;
            }

            return null;
        }

        /// <summary>
        /// Appends each chunk by allocating a new array of the combined size and copying into it,
        /// so chunks of 5 and 3 bytes give arrays of 5 and then 8 bytes. ret stays null if the
        /// first size is 0. On failure, the bytes gathered so far travel in the ReadException; a
        /// ReadException thrown by ReadChunkSize is wrapped again, so ExceptionInside is then that
        /// inner ReadException.
        /// </summary>
        private byte[] ReadChunkedResponseBody(bool bConversion) {
            byte[] requestedBytes = null;
            byte[] ret = null;
            byte[] retCopy = null;
            int count = 0;
            int chunkSize = -1;
            int numRead = 0;

            try {
                while ((chunkSize = ReadChunkSize()) != 0) {
                    // read the chunk data
                    requestedBytes = ReadBlock(chunkSize);
                    numRead = requestedBytes.Length;

                    // update the return byte array
                    retCopy = new byte[count + numRead];
                    if (ret != null) {
                        Array.Copy(ret, retCopy, count);
                    }

                    // copy new chunk into the end of the array
                    Array.Copy(requestedBytes, 0, retCopy, count, numRead);

                    ret = retCopy;
                    count = ret.Length;

                    _rawResponse.Append(Encoding.UTF8.GetString(requestedBytes));
                }
            } catch (Exception e) {
                // ret contains any data that was read before the exception occurred
                throw new ReadException(e, ret);
            }

            return ret;
        }

        /// <summary>
        /// Loops because Read may return fewer bytes than asked, reading at most 4096 per call;
        /// 10000 bytes takes at least three reads of 4096, 4096 and 1808. A negative length or a
        /// stream that ends early throws, and a length of 0 returns an empty array.
        /// </summary>
        private byte[] ReadBlock(int length) {
            if (length < 0) {
                throw new InvalidDataException("HttpProxy.ReadBlock(): invalid length " + length);
            }

            using (MemoryStream data = new MemoryStream()) {
                byte[] block = new byte[Math.Min(length, 4096)];
                int remaining = length;
                while (remaining > 0) {
                    int n = _streams.Read(block, 0, Math.Min(remaining, block.Length));
                    if (n <= 0) {
                        throw new EndOfStreamException("HttpProxy.ReadBlock(): stream ended before all data was read");
                    }
                    data.Write(block, 0, n);
                    remaining -= n;
                }
                return data.ToArray();
            }
        }

        /// <summary>
        /// Reads a hex size line byte by byte into a 10-character buffer, so the line and its CRLF
        /// must fit in 10 characters; a longer line overflows the array and is rethrown as
        /// ReadException. Example: '1a\r\n' gives 26.
        /// </summary>
        private int ReadChunkSize() {
            char[] parts = new char[10];
            int i = 0;
            bool readAll = false;
            char expectedChar1 = '\r';
            char expectedChar2 = '\n';

            int c;

            while (!readAll) {
                try {
                    c = _streams.ReadByte();
                    parts[i] = (char)c;
                } catch (Exception e) {
                    throw new ReadException(e);
                }
                i++;

                // we're looking for \r\n
                if (i >= 2) {
                    readAll = parts[i - 2].Equals(expectedChar1) &&
                              parts[i - 1].Equals(expectedChar2);
                    if (readAll) {
                        // A CRLF on its own is the terminator left after the previous chunk's
                        // data, so it is discarded and the scan restarts.
                        if (i == 2) {
                            readAll = false;
                            i = 0;
                            parts = new char[10];
                        }
                    }
                }
            }
            _rawResponse.Append(parts);

            string sizeStr = new string(parts, 0, i - 2).Trim();
            // A value that is not valid hex throws here without the ReadException wrapper, though
            // ReadChunkedResponseBody wraps it.
            int size = Convert.ToInt32(sizeStr, 16);
            // After the 0-size line, exactly two more bytes are consumed; with no trailer headers
            // these are the CRLF that ends the body.
            if (size == 0) {
                try {
                    int endMarkerChar;

                    // get checksum/endmarker
                    int endMarker = 0;
                    endMarkerChar = _streams.ReadByte();
                    endMarker = _streams.ReadByte();

                    _rawResponse.Append((char)endMarkerChar);
                    _rawResponse.Append((char)endMarker);
                } catch (Exception e) {
                    throw new ReadException(e);
                }
            }

            return size;
        }

        /// <summary>
        /// A flag counts only if its own bit is set; because each flag is a distinct power of two,
        /// the mask isolates just that one.
        /// </summary>
        protected bool IsActionContentLength() {
            return (this._actionResult & ACTION_CONTENT_LENGTH) == ACTION_CONTENT_LENGTH;
        }

        protected bool IsActionChunked() {
            return (_actionResult & ACTION_CHUNKED) == ACTION_CHUNKED;
        }

        protected bool IsHttp1_0() {
            return _bHttp1_0;
        }

        /**
         * The values of 1, 2, 4 and 8 are arbitrary, but the idea is that there is a 
         * 1-1 relationship with the power of 2 for binary operations.
        */
        private static readonly short ACTION_CHUNKED = 1;
        private static readonly short ACTION_CONTENT_LENGTH = 2;
        private static readonly short ACTION_CLOSE_CONNECTION = 4;
        private static readonly short ACTION_LOCATION = 8;
        private static readonly string _proxyVersion = "hp Proxy/3.0";

        /// <summary>
        /// Bit set of the ACTION_ flags for the current response, cleared in InitProxy and tested
        /// by IsActionChunked and IsActionContentLength.
        /// </summary>
        protected int _actionResult;
        protected int _contentLengthValue;
        /// <summary>
        /// Cleared by DoRequest and set only when the response has a Location header.
        /// </summary>
        protected string _location;
        private ILogger _logger;
    }
}
