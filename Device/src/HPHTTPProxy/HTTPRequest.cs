using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;

namespace Com.HP.App.Device.HPHTTPProxy
{
	/// <summary>
	/// Class Name       : HttpRequest 
	/// Description      : This Class will generate the HttpRequest for Post and Get Methods.
	/// </summary>
	public class HttpRequest
	{
		#region Properties

		/// <summary>
		/// Zero means "not set": the composite USB connection then keeps its own default timeout
		/// instead of using this value.
		/// </summary>
		public int ConnectionTimeout
		{
			get;
			set;
		}
		
		/// <summary>
		/// True once a non-null password has been assigned; setting Password back to null clears it
		/// again.
		/// </summary>
		public bool PasswordSet
		{
			get;
			private set;
		}

		/// <summary>
		/// Write-only: the value is only ever read back when the Authorization header is built.
		/// </summary>
		public string Password
		{
			set
			{
				_password = value;
				// Only a non-null password adds an Authorization line; an empty string still
				// counts as set.
				PasswordSet = ( null == _password ) ? false : true;
			}
		}

		#endregion

		#region Static Members

		/// <summary>
		/// used to format HTTP/1.1 requests
		/// </summary>
		private static readonly string CRLF = "\r\n";

		#endregion

		#region Protected Members

		/// <summary>
		/// Header names are stored upper-cased and trimmed, so "Host" and "HOST" are one entry and
		/// the later write wins.
		/// </summary>
		protected Hashtable _headerTable;
		protected string _request;
		protected string _url;
		protected MethodFilter _method;
		protected ProtocolFilter _protocolVersion;
		protected string _password;
		protected string _body;
		
		/// <summary>
		/// Only the public constructors are meant for callers; this one just guarantees the header
		/// table exists before anything is added.
		/// </summary>
		protected HttpRequest()
		{
			_headerTable = new Hashtable();
		}

		#endregion

		/// <summary>
		/// Valid types for Http request methods 
		/// </summary>
		public enum MethodFilter
		{
			// Check HTTP 1.1 Spec for information
			Head, // Method defined for HTTP 1.0 and HTTP 1.1
			Get, // Method defined for HTTP 1.0 and HTTP 1.1
			Post, // Method defined for HTTP 1.0 and HTTP 1.1
			Put, // Method only defined for HTTP 1.1
			Delete // Method only defined for HTTP 1.1
		}; 

		/// <summary>
		/// Valid types for Http protocol version
		/// </summary>
		public enum ProtocolFilter
		{
			Http1_0,
			Http1_1
		}

		#region Constructor

		/// <summary>
		/// A bare URL gives a GET request over HTTP/1.1.
		/// </summary>
		public HttpRequest( string url )
			: this( url, MethodFilter.Get, ProtocolFilter.Http1_1 )
		{

		}

		public HttpRequest( string url, MethodFilter method )
			: this( url, method, ProtocolFilter.Http1_1 )
		{
		}

		/// <summary>
		/// Form-style POST: the body becomes "k1=v1&amp;k2=v2", with values URL-encoded only when
		/// encodeBodyValues is true.
		/// </summary>
		public HttpRequest( string url, NameValueCollection elements, bool encodeBodyValues )
			: this( url, MethodFilter.Post, ProtocolFilter.Http1_1 )
		{
			// process elements
			ProcessBody( elements, encodeBodyValues );
		}


		/// <summary>
		/// Raw-body POST: the string is sent unchanged, and Content-Length is worked out from it
		/// when Request is read.
		/// </summary>
		public HttpRequest( string url, string body )
			: this( url, MethodFilter.Post, ProtocolFilter.Http1_1 )
		{
			// set body
			Body = body;
		}


		/// <summary>
		/// Initializes a new instance of the HttpRequest class
		/// </summary>
		public HttpRequest( string url, MethodFilter method, ProtocolFilter protocolVersion ) : this()		
		{
			Url = url;
			Method = method;
			ProtocolVersion = protocolVersion;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Method for the HTTP request. This property controls the Request-Line of the request.
		/// </summary>
		public MethodFilter Method
		{
			get
			{
				return _method;
			}

			set
			{
				_method = value;
			}
		}

		/// <summary>
		/// Url for the HTTP request. This property controls the Request-Line of the request.
		/// </summary>
		public string Url
		{
			get
			{
				return _url;
			}

			set
			{
				// Make sure the url isn't null first.
				if ( null != value )
				{
					_url = value;
				}
				else
				{
					// A null Url would make the request line read "GET  HTTP/1.1", so it is
					// rejected here and not when the request is sent.
					throw new NullReferenceException( "Cannot assign null to the Url Property" );
				}
			}
		}

		/// <summary>
		/// Protocol Version for the HTTP request. This property controls the Request-Line of the request.
		/// </summary>
		public ProtocolFilter ProtocolVersion
		{
			get
			{
				return _protocolVersion;
			}

			set
			{
				_protocolVersion = value;
			}
		}

		/// <summary>
		/// Request is the actual HTTP formatted request created with the
		/// RequestLine and RequestHeaders values.
		/// </summary>
		public string Request
		{
			// Each read rebuilds the text and resets the default headers. Any HOST, USER-AGENT or
			// CONTENT-LENGTH set by the caller is overwritten.
			get
			{
				// add default headers
				AddHeaders( null );
				//set the _request field
				GenerateHttpRequest();
				return _request;
			}
		}

		/// <summary>
		/// Body of the Http request. This is the optional message sent to the server.
		/// This is typically only used in POST methods.
		/// </summary>
		public string Body
		{
			get
			{
				return this._body;
			}

			set
			{
				this._body = value;
			}
		}
		#endregion

		#region Utility Functions

		/// <summary>
		/// Adds a header or array of headers to the HTTP request.
		/// The headers are to be formatted "Key: Value" and will be split into a hashtable will the Key
		/// corresponding to the key value in the hashtable and the Value corresponding to the value in the hashtable.
		/// </summary>
		/// <param name="headers"></param>
		public void AddHeaders( string[] headers )
		{
			// ignore header input
			if ( null == headers )
			{
				// Passing null does not mean "no headers": it writes the three default headers
				// instead.
				AddHeader( "HOST", "localhost" );
				AddHeader( "USER-AGENT", HttpProxy.ProxyVersion );
				if ( null == Body )
					AddHeader( "CONTENT-LENGTH", "0" );
				else
					AddHeader( "CONTENT-LENGTH", ( Body.Length ).ToString() );
				
			}
				// headers sent in req.
			else
			{
				// Each entry must contain a colon. A header without one gets an empty value.
				for ( int index = 0; index < headers.Length; index++ )
				{
					String[] split = headers[ index ].Split( ':' );
					String value = String.Empty;
					// Only the first colon is a separator. "Host: a:8080" gives the name "Host"
					// and the value " a:8080", keeping the leading space.
					for ( int i = 1; i < split.Length; i++ )
						if ( i == split.Length - 1 )
							value += split[ i ];
						else
							value += split[ i ] + ":";
					AddHeader( split[ 0 ], value );
				}
			}
		}

		/// <summary>
		/// Adds a single header to the HTTP request.
		/// </summary>
		/// <param name="headerName"> is the name of the new header.</param>
		/// <param name="headerValue"> is the value of the new header.</param>
		public void AddHeader( string headerName, string headerValue )
		{
			// The trim and upper-case make later lookups ignore case. A null header name throws
			// here.
			_headerTable[ headerName.Trim().ToUpper() ] = headerValue;
		}

		/// <summary>
		/// RequestHeaders is the Hashtable of headers formatted as "Key" and "Value"
		/// where Key is the name of the header and Value is the value of the key.
		/// </summary>
		public Hashtable RequestHeaderTable
		{
			get
			{
				return this._headerTable;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Converts the structured data of the HTTP request into a tangible HTTP header string.
		/// </summary>
		protected void GenerateHttpRequest()
		{
			String method = RetrieveMethodString();
			String protocolVersion = RetrieveProtocolVerString();
			StringBuilder sb = new StringBuilder();

			// The request line comes first, then the headers, each on its own line after a CRLF.
			sb.Append( method ).Append( " " ).Append( Url ).Append( " " ).Append( protocolVersion );
			
			// Add authentication
			if ( null != _password )
			{
				// Basic auth with an empty user name. The password "pw" is encoded as the base64
				// of ":pw", which is "OnB3".
				string digest = Convert.ToBase64String(
					Encoding.UTF8.GetBytes( ":" + _password ) );

				sb.Append( CRLF ).Append( "Authorization" ).Append( ":Basic " ).Append( digest );
			}

			// Hashtable order is not defined, so the headers can come out in any order from one
			// request to the next.
			IDictionaryEnumerator li = this._headerTable.GetEnumerator();
			while ( li.MoveNext() )
			{
				sb.Append( CRLF );
				String key = (String)li.Key;
				String value = (String)li.Value;
				sb.Append( key ).Append( ":" ).Append( value );
			}
			// Append an extra CRLF to end the header section
			sb.Append( CRLF ).Append( CRLF );
			// Append the message body if required
			if ( MethodFilter.Post == Method || MethodFilter.Put == Method || ( MethodFilter.Delete == Method && null != Body ) )
			{
				// append body
				sb.Append( this._body ).Append( CRLF );
			}
			this._request = sb.ToString();
		}

		/// <summary>
		/// An empty collection leaves Body as it was. Keys with several values come through as one
		/// comma-joined string from NameValueCollection.Get.
		/// </summary>
		protected void ProcessBody( NameValueCollection bodyElements, bool encode )
		{
			StringBuilder sb = new StringBuilder();
			for ( int i = 0; i < bodyElements.Count; i++ )
			{
				string k = bodyElements.GetKey( i );
				string v = bodyElements.Get( k );

				if ( encode )
				{
					v = UTF8Encoder.Encode( v );
				}

				sb.Append( k ).Append( "=" ).Append( v );
				sb.Append( "&" );
			}
			if ( sb.Length > 0 )
			{
				// Every pair adds a trailing "&", so the last one is removed. For example,
				// "a=1&b=2&" becomes "a=1&b=2".
				sb.Remove( sb.Length - 1, 1 ); // remove the last '&'
				Body = sb.ToString();
			}
		}

		/// <summary>
		/// Converts the HTTP.Request.HttpRequest.MethodFilter to a formatted String
		/// for use in the RequestLine for the HttpRequest.RequestString property.
		/// </summary>
		/// <returns> the String value of the METHOD token for the Http request.
		/// </returns>
		protected string RetrieveMethodString()
		{
			// set up the METHOD token for the httprequest
			string method = _method.ToString();
			// The method token comes from the enum name, so Get becomes "GET". Renaming an enum
			// member changes what goes on the wire.
			return method.ToUpper();
		}
		

		/// <summary>
		/// Converts the HTTP.Request.HttpRequest.ProtocolFilter to a formatted String
		/// for use in the RequestLine for the HttpRequest.RequestString property.
		/// </summary>
		/// <returns> the String value of the HTTP version headder token for the Http request.
		/// Returns null if invalid protocolFilter.
		/// </returns>
		protected string RetrieveProtocolVerString()
		{
			switch ( _protocolVersion )
			{
				case ProtocolFilter.Http1_0:
					return "HTTP/1.0";
				case ProtocolFilter.Http1_1:
					return "HTTP/1.1";
				default:
					// Only reachable with a value cast from outside the enum. The request line
					// then ends in an empty version.
					return null;
			}
		}

		#endregion
	}
}
