using System.Net;

namespace Com.HP.App.Alerts
{
    ///<summary>
    /// This class is used to maintain current request state in aync process
    public class CheckerSpotRequestState
    {
        /// <summary>
        /// Passed as the async state so the response callback can call EndGetResponse on the same
        /// request.
        /// </summary>
        public HttpWebRequest request;
        public HttpWebResponse response;
        public CheckerSpotRequestState()
        {
            request = null;
        }
    }
}
