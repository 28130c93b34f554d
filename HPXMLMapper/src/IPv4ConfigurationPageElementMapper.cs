/*
 * Declares the contract for the IPv4 configuration page. It covers support and enabled flags, the
 * source each of the IP address, host name and domain name was configured from, manually set
 * addresses, and which configuration methods are on. Host and domain names are read-only here,
 * while the manual addresses, subnet mask, WINS server and method switches are settable, and
 * changes are written through WriteSettings.
 */
using System.Collections;
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// IPv4ConfigurationPageElementMapper
    /// Implement these to get the IPv4 configuration page element data
    /// </summary>
    public interface IPv4ConfigurationPageElementMapper
    {
        #region Setters

        /// <summary>
        /// Writes the changes to the printer.
        /// </summary>
        /// <param name="setMethod">How to perform the write operation.</param>
        void WriteSettings(XmlObjectManager.SetType setMethod);
        #endregion

        #region Getters

        #region Support
        bool IPv4Supported { get; }
        #endregion

        #region Current Status

        bool IPv4Enabled { get; }

        #endregion

        #region Ip Configuration Information

        /// <summary>
        /// IPConfigBy, HostNameConfigBy and DomainNameConfigBy report configuration sources as
        /// plain strings, so their values are not restricted by the interface.
        /// </summary>
        string IPConfigBy { get; }

        #endregion

        #region Hostname

        string HostName { get; }
        string HostNameConfigBy { get; }

        #endregion

        #region Domain Name

        string DomainName { get; }
        string DomainNameConfigBy { get; }

        #endregion

        #region Manual IP

        string ManualIPAddress { get; set; }
        string ManualDefaultGateway { get; set; }

        #region Manual Subnet Mask

        /// <summary>
        /// The subnet mask appears in two forms: a string with its own Supported flag and
        /// ArrayList, and a plain string setting. The interface does not say how the two relate; it
        /// leaves that to the implementation.
        /// </summary>
        bool ManualSubnetMaskEnumSupported { get; }
        string ManualSubnetMaskEnum { get; set; }
        ArrayList ManualSubnetMaskEnumList { get; }
        string ManualSubnetMask { get; set; }

        #endregion

        string ManualWINSServer { get; set; }

        #endregion

        #region DHCP and BOOTP

        /// <summary>
        /// DHCP, BOOTP and AUTOIP are independent settable bools alongside IPConfMethod. The
        /// interface does not tie them together, so any rule that one excludes another must come
        /// from the implementation.
        /// </summary>
        bool DHCPEnabled { get; set; }
        bool BOOTPEnabled { get; set; }

        #endregion

        #region Auto-Link

        bool AUTOIPEnabled { get; set; }

        #endregion

        #region Ip Configuration Method

        UiElementMapper.UiIPConfigurationMethods IPConfMethod { get; set; }
        /// <summary>
        /// Unlike the other ConfigBy members, which are strings, WINSServerConfigBy uses the same
        /// configuration-method enum as IPConfMethod and is read-only.
        /// </summary>
        UiElementMapper.UiIPConfigurationMethods WINSServerConfigBy { get; }

        #endregion
        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion Edit Here
}
