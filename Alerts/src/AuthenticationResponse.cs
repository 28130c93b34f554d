using Com.HP.HPXML.Mapper;
using OCVAuthenticationStatus = Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus;

namespace Com.HP.App.Alerts
{
    ///<summary>
    /// This object is used as a container to hold the auth result from checkersport
    ///  
    public class AuthenticationResponse
    {
        //
        // genuine supply id
        private string id;
        //
        // authetication result : may be one of these values:
        /// FirstTimeVerifiedGenuineHP, VerifiedGenuineHP, VerifiedNonHP, UnableToVerify, LimitExceeded
        private string result;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AuthenticationResponse()
        {
            id = null;
            result = null;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="result"></param>
        public AuthenticationResponse(string id, string result)
        {
            this.id = id;
            this.result = result;
        }
        /// <summary>
        /// Gets/Sets the Id
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// Return the authentication result as a OCVAuthenticationStatus enum
        /// </summary>
        public OCVAuthenticationStatus ResultCode
        {
            get
            {
                // The comparisons ignore case. A null, empty or unlisted result falls through to
                // AlertOcvUnknown, which the agent counts as not genuine.
                if (string.Compare(result, "FirstTimeVerifiedGenuineHP", true) == 0)
                {
                    // FirstTimeVerifiedGenuineHP maps to GenuinePriorHP, and both it and GenuineHP
                    // pass the agent's genuine check.
                    return OCVAuthenticationStatus.GenuinePriorHP;
                }
                else if (string.Compare(result, "VerifiedGenuineHP", true) == 0)
                {
                    return OCVAuthenticationStatus.GenuineHP;
                }
                else if (string.Compare(result, "VerifiedNonHP", true) == 0)
                {
                    return OCVAuthenticationStatus.Counterfeit;
                }
                else if (string.Compare(result, "UnableToVerify", true) == 0)
                {
                    return OCVAuthenticationStatus.UnableAuth;
                }
                else if (string.Compare(result, "LimitExceeded", true) == 0)
                {
                    // LimitExceeded is reported the same way as UnableToVerify, so callers cannot
                    // tell them apart.
                    return OCVAuthenticationStatus.UnableAuth;
                }
                return OCVAuthenticationStatus.AlertOcvUnknown;
            }
        }
        /// <summary>
        /// Gets/Sets the authentication result.
        /// </summary>
        public string Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }
    }
}
