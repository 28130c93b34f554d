/*
 * Declares a read-only contract for the IPv6 configuration page: an enabled flag, the default host
 * and domain names with the source each was configured from, and an array of Ipv6Settings. Unlike
 * the IPv4 mapper it has no WriteSettings and no setters, and only the domain name has a Supported
 * flag.
 */
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// IPv6ConfigurationPageElementMapper
    /// Implement these to get the IPv6  configuration page element data
    /// </summary>
    public interface IPv6ConfigurationPageElementMapper
    {
        #region Getters

        #region Support

        bool IPv6Enabled { get; }

        #endregion

        #region Host

        string DefaultHostName { get; }
        string DefaultHostNameConfigBy { get; }

        #endregion

        #region Domain

        bool DefaultDomainNameSupported { get; }
        string DefaultDomainName { get; }
        string DefaultDomainNameConfigBy { get; }

        #endregion

        #region IP v6

        Ipv6Settings[] Ipv6Settings { get; }
        #endregion
        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion Edit Here
}
