/*
 * An exception that carries the HttpResponse it was built with. The response is kept in the
 * read-only Response property so a catcher can inspect the reply, and no message text is set.
 */
using System;
using Com.HP.App.Device.HPHTTPProxy;

namespace Com.HP.App.Device.Communication
{
    /// <summary>
    /// Exception for HTTP validation errors.
    /// </summary>
    public class HttpCommunicationException : System.Exception
    {

        public HttpCommunicationException(HttpResponse response)
            : base()
        {
            Response = response;
        }

        #region Properties

        public HttpResponse Response { get; private set; }

        #endregion
    }
}
