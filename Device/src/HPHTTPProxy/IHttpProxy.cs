using System.IO;

namespace Com.HP.App.Device.HPHTTPProxy
{
    /// <summary>
    /// Enumeration for storing the HTTPProxy return values
    /// </summary>
    public enum HttpProxyReturnValue
    {
        /// <summary>
        /// SuccessClose is success where the connection is also closed, so the caller should not
        /// reuse the stream.
        /// </summary>
        Success,
        SuccessClose,
        /// <summary>
        /// On a write or read failure, the message is held in WriteExceptionMsg or ReadExceptionMsg
        /// rather than thrown.
        /// </summary>
        WriteException,
        ReadException
    }
    /// <summary>
    /// eventargs used to support data read and data write logging in the HttpProxy
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DataReadEventHandler(object sender, ConnectionEventArgs e);
    /// <summary>
    /// Raised with the data written to the connection so it can be logged, alongside DataRead for
    /// incoming data.
    /// </summary>
    public delegate void DataWriteEventHandler(object sender, ConnectionEventArgs e);
    public interface IHttpProxy
    {
        event DataWriteEventHandler DataWrite;
        event DataReadEventHandler DataRead;
        /// <summary>
        /// The caller owns the connection stream; after the call, Response, ResponseData and
        /// RawResponse describe the last request.
        /// </summary>
        HttpProxyReturnValue DoRequest(Stream connection, string request);
        string Request { get; }
        HttpResponse Response { get; }
        byte[] ResponseData { get; }
        string RawResponse { get; }
        /// <summary>
        /// Holds the location of the last response, such as a redirect target.
        /// </summary>
        string Location { get; }
        string ReadExceptionMsg { get; }
        string WriteExceptionMsg { get; }

    } 
}
