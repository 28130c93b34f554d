/*
 * Sends HTTP requests to a device over a composite USB stream opened on PortName. Each call opens
 * a stream through OpenConnection and passes the request text to the shared proxy's DoRequest. It
 * then returns the proxy's Response, or a "904" response when the exchange fails. The stream is
 * disposed when the call ends.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;

using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.HPTools.LogTools;
using HPStreams = Com.HP.App.Device.HPHTTPProxy.HPStreams;

namespace Com.HP.App.Device.Communication
{
	public class HttpCompUSBCommunication: IHttpCommunication
	{
		private ILogger m_logger;
		private IHttpProxy m_httpProxy;
		public HttpCompUSBCommunication(ILogger logger,
				IHttpProxy httpProxy)
		{
			m_logger = logger;
			m_httpProxy = httpProxy;
		}
		public override List<HttpResponse> MultipleHttpGetRequests(List<HttpRequest> requests)
		{
			Stream ioStream;
			// A null or empty list returns null rather than an empty list.
			if( null != requests && requests.Count > 0 ) //avoid 'Index was out of range' error
			{
				// All requests share one stream, so only the first request's timeout is used.
				HttpResponse connectionResult = OpenConnection(out ioStream,requests[0].ConnectionTimeout);//all requests have the same connection timeout
				// A failed connection also returns null here, not the "904" response.
				if( connectionResult.ResponseCode.Equals("200") && ioStream != null )
				{
					using( ioStream )
					{
						List<HttpResponse> httpResponses =
							new List<HttpResponse>(requests.Count);
						// Results line up with the requests by index, one per request.
						foreach( HttpRequest request in requests )
						{
							// A failed exchange adds a "904" response, as in HandleHttpRequest.
							HttpProxyReturnValue result =
								m_httpProxy.DoRequest(ioStream, request.Request);
							if (result == HttpProxyReturnValue.Success || result == HttpProxyReturnValue.SuccessClose)
								httpResponses.Add(m_httpProxy.Response);
							else
								httpResponses.Add(new HttpResponse("904"));
						}
						return httpResponses;
					}
				}
			}
			return null;
		}
		public override HttpResponse HttpGetRequest(HttpRequest request)
		{
			// Every verb takes the same path, because the method is already written into the
			// request text.
			return this.HandleHttpRequest(request);
		}

		public override HttpResponse HttpPostRequest(HttpRequest request)
		{
			return this.HandleHttpRequest(request);
		}
		
		public override HttpResponse HttpPutRequest(HttpRequest request)
		{
			return this.HandleHttpRequest(request);
		}
		
		public override HttpResponse HttpDeleteRequest(HttpRequest request)
		{
			return this.HandleHttpRequest(request);
		}

		private HttpResponse HandleHttpRequest(HttpRequest request)
		{
			Stream ioStream;
			HttpResponse connectionResult = OpenConnection(out ioStream,request.ConnectionTimeout);
			if( connectionResult.ResponseCode.Equals("200") && ioStream != null )
			{
				using( ioStream )
				{
					HttpProxyReturnValue result =
						m_httpProxy.DoRequest(ioStream, request.Request);
					if (result == HttpProxyReturnValue.Success || result == HttpProxyReturnValue.SuccessClose)
					{
						// The response is read from the proxy's state straight after DoRequest, so
						// it belongs to this exchange.
						connectionResult = m_httpProxy.Response;
					}
					else
					{
						connectionResult = new HttpResponse("904");
					}
				}
			}
			return connectionResult;
		}

		/// <summary>
		/// This method handles the negotiation to open the device channels via the composite USB interface
		/// 
		/// </summary>
		/// <returns></returns>
		private HttpResponse OpenConnection( out Stream ioStream, int connectionTimeout )
		{
			ioStream = null;
			// A timeout of 0 keeps -1; for example, 5000 is passed on unchanged.
			int defaultTimeout = -1;
			if( 0 != connectionTimeout )//use the given timeout, otherwise keep the default timeout
				defaultTimeout = connectionTimeout;
			try
			{
				ioStream = new HPStreams.CompositeStream( PortName, defaultTimeout );
				// "200" only marks that the stream opened and is replaced by the device's reply.
				HttpResponse response = new HttpResponse("200");
				return response;
			}
			catch (Exception ex)
			{
				m_logger.LogError("Composite USB I/O exception: " + ex.Message, LogMessageType.BOTH);
				return new HttpResponse("904");
			}
		}

	}
}
