/*
 * Holds a printer's network settings and counters laid out for System.Xml.Serialization, on top of
 * LowEndDataModel, which receives the document through the constructors. Most value-type settings
 * pair a backing field with a public XSpecified flag that the setter raises, so the serializer
 * writes only elements that were read or assigned. Several XSupported properties turn those flags,
 * or a non-null string, into a presence test. The IP address table comes in two shapes,
 * IPVersionConfig1 and IPVersionConfig2; Version says which one is filled, and the two
 * GetIpv6IPConfigList methods pick the IPv6 entry out of the matching table.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The network (I/O) settings and counters (IoConfigDyn).
    /// </summary>
    public class hpLedmIoConfigDyn : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer creates the object through a public parameterless constructor before
        /// filling its members, so this one must stay even though it sets nothing.
        /// </summary>
        public hpLedmIoConfigDyn()
        {
        }

        /// <summary>
        /// The remaining constructors pass the discovery tree, and the document as bytes or text,
        /// unchanged to LowEndDataModel.
        /// </summary>
        public hpLedmIoConfigDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmIoConfigDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmIoConfigDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// True only once AutomaticCrossOverMode has been read or assigned, because it returns the
        /// flag that setter raises; the mode's value plays no part.
        /// </summary>
        [XmlIgnore]
        public bool AutomaticCrossOverModeSupported
        {
            get { return AutomaticCrossOverModeSpecified; }
        }

        public string BOOTP_DHCPv4SuppliedDomainName { get; set; }

        public string BOOTP_DHCPv4SuppliedHostname { get; set; }

        /// <summary>
        /// The packet and error counters here and below are kept as the document's text, not parsed
        /// into numbers, so a missing element leaves null rather than zero.
        /// </summary>
        public string BadPacketsReceived { get; set; }

        public string BonjourDomainName { get; set; }

        /// <summary>
        /// The getter alone cannot tell false from absent, since both read as false;
        /// BonjourEnabledSpecified is what separates them.
        /// </summary>
        private bool _bonjourEnabled;

        public bool BonjourEnabled
        {
            get { return _bonjourEnabled; }
            // Assigning any value, false included, raises the flag, so the element will be
            // written; clearing the flag afterwards is the only way to leave it out again.
            set { _bonjourEnabled = value; BonjourEnabledSpecified = true; }
        }

        /// <summary>
        /// XmlSerializer treats a public member named after another member plus Specified as that
        /// member's presence flag: it checks the flag before writing the element and sets it when
        /// the element is read, while XmlIgnore keeps the flag itself out of the document.
        /// </summary>
        [XmlIgnore]
        public bool BonjourEnabledSpecified;

        public string BonjourServiceName { get; set; }

        public string CurrentHostname { get; set; }

        public string CurrentHostnameConfigByMethod { get; set; }

        public string DHCPv6SuppliedDomainName { get; set; }

        public string DHCPv6SuppliedHostname { get; set; }

        public string DefaultHostname { get; set; }

        private bool _dhcpv4Enabled;

        public bool Dhcpv4Enabled
        {
            get { return _dhcpv4Enabled; }
            set { _dhcpv4Enabled = value; Dhcpv4EnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Dhcpv4EnabledSpecified;

        private bool _dhcpv6Enabled;

        public bool Dhcpv6Enabled
        {
            get { return _dhcpv6Enabled; }
            set { _dhcpv6Enabled = value; Dhcpv6EnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Dhcpv6EnabledSpecified;

        /// <summary>
        /// Zero is both the default and an assignable timeout, so only DisconnectTimeoutSpecified
        /// tells whether 0 came from the document; DisconnectTimeoutSupported returns that flag.
        /// </summary>
        private int _disconnectTimeout;

        public int DisconnectTimeout
        {
            get { return _disconnectTimeout; }
            set { _disconnectTimeout = value; DisconnectTimeoutSpecified = true; }
        }

        [XmlIgnore]
        public bool DisconnectTimeoutSpecified;

        [XmlIgnore]
        public bool DisconnectTimeoutSupported
        {
            get { return DisconnectTimeoutSpecified; }
        }

        private bool _domainNameSupported;

        public bool DomainNameSupported
        {
            get { return _domainNameSupported; }
            set { _domainNameSupported = value; DomainNameSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool DomainNameSupportedSpecified;

        public string FramingErrorsReceived { get; set; }

        public string HardwareAddress { get; set; }

        public string Ipv4Address { get; set; }

        private bool _ipv4AutoIpEnabled;

        public bool Ipv4AutoIpEnabled
        {
            get { return _ipv4AutoIpEnabled; }
            set { _ipv4AutoIpEnabled = value; Ipv4AutoIpEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv4AutoIpEnabledSpecified;

        private bool _ipv4BootpEnabled;

        public bool Ipv4BootpEnabled
        {
            get { return _ipv4BootpEnabled; }
            set { _ipv4BootpEnabled = value; Ipv4BootpEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv4BootpEnabledSpecified;

        public string Ipv4DefaultGateway { get; set; }

        public string Ipv4DhcpConfigurationServer { get; set; }

        public string Ipv4DomainName { get; set; }

        private bool _ipv4Enabled;

        public bool Ipv4Enabled
        {
            get { return _ipv4Enabled; }
            set { _ipv4Enabled = value; Ipv4EnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv4EnabledSpecified;

        public string Ipv4IPConfigMethod { get; set; }

        public string Ipv4NetworkStatus { get; set; }

        /// <summary>
        /// Presence here is a null test instead of a flag: an absent string element stays null,
        /// while an empty element reads as an empty string and counts as supported.
        /// </summary>
        [XmlIgnore]
        public bool Ipv4NetworkStatusSupported
        {
            get { return Ipv4NetworkStatus != null; }
        }

        public string Ipv4SubnetMask { get; set; }

        public string Ipv4WINSServer { get; set; }

        public string Ipv6DomainName { get; set; }

        public string Ipv6DomainNameConfigBy { get; set; }

        /// <summary>
        /// Only Ipv6DomainName is tested; Ipv6DomainNameConfigBy has no effect on the result.
        /// </summary>
        [XmlIgnore]
        public bool Ipv6DomainNameSupported
        {
            get { return Ipv6DomainName != null; }
        }

        private bool _ipv6Enabled;

        public bool Ipv6Enabled
        {
            get { return _ipv6Enabled; }
            set { _ipv6Enabled = value; Ipv6EnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv6EnabledSpecified;

        public string Ipv6NetworkStatus { get; set; }

        public string Ipv6PreferredIpAddress { get; set; }

        public string LinkNegotiation { get; set; }

        [XmlIgnore]
        public bool LinkNegotiationSupported
        {
            get { return LinkNegotiation != null; }
        }

        private bool _llmnrEnabled;

        public bool LlmnrEnabled
        {
            get { return _llmnrEnabled; }
            set { _llmnrEnabled = value; LlmnrEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool LlmnrEnabledSpecified;

        private bool _lpdEnabled;

        public bool LpdEnabled
        {
            get { return _lpdEnabled; }
            set { _lpdEnabled = value; LpdEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool LpdEnabledSpecified;

        private bool _slpEnabled;

        public bool SlpEnabled
        {
            get { return _slpEnabled; }
            set { _slpEnabled = value; SlpEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SlpEnabledSpecified;

        private bool _snmpEnabled;

        public bool SnmpEnabled
        {
            get { return _snmpEnabled; }
            set { _snmpEnabled = value; SnmpEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SnmpEnabledSpecified;

        public string SnmpGetCommunityName { get; set; }

        public string SnmpSetCommunityName { get; set; }

        public string SnmpVersion { get; set; }

        /// <summary>
        /// Returns the flag raised by the SpeedDuplexNegotiationMode setter further down, so it
        /// reads true after that property is read or assigned.
        /// </summary>
        [XmlIgnore]
        public bool SpeedDuplexNegotiationModeSupported
        {
            get { return SpeedDuplexNegotiationModeSpecified; }
        }

        public string TotalPacketsReceived { get; set; }

        public string TotalPacketsTransmitted { get; set; }

        public string TotalUnicastPacketsReceived { get; set; }

        public string TransmitCollisions { get; set; }

        public string TransmitLateCollisions { get; set; }

        public string UnsendablePackets { get; set; }

        private bool _wsDiscoveryEnabled;

        public bool WsDiscoveryEnabled
        {
            get { return _wsDiscoveryEnabled; }
            set { _wsDiscoveryEnabled = value; WsDiscoveryEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool WsDiscoveryEnabledSpecified;

        /// <summary>
        /// Enum settings follow the same flag pattern; an enum's default is its zero value, so
        /// without the flag an absent element and that value look alike.
        /// </summary>
        private EnableDisable _automaticCrossOverMode;

        public EnableDisable AutomaticCrossOverMode
        {
            get { return _automaticCrossOverMode; }
            set { _automaticCrossOverMode = value; AutomaticCrossOverModeSpecified = true; }
        }

        [XmlIgnore]
        public bool AutomaticCrossOverModeSpecified;

        private ConfigMethod _preferredHostnamePriority;

        public ConfigMethod PreferredHostnamePriority
        {
            get { return _preferredHostnamePriority; }
            set { _preferredHostnamePriority = value; PreferredHostnamePrioritySpecified = true; }
        }

        [XmlIgnore]
        public bool PreferredHostnamePrioritySpecified;

        private AccessOption _snmpAccessOption;

        public AccessOption SnmpAccessOption
        {
            get { return _snmpAccessOption; }
            set { _snmpAccessOption = value; SnmpAccessOptionSpecified = true; }
        }

        [XmlIgnore]
        public bool SnmpAccessOptionSpecified;

        private CommunityNameConfig _snmpGetCommunityNameConfig;

        public CommunityNameConfig SnmpGetCommunityNameConfig
        {
            get { return _snmpGetCommunityNameConfig; }
            set { _snmpGetCommunityNameConfig = value; SnmpGetCommunityNameConfigSpecified = true; }
        }

        [XmlIgnore]
        public bool SnmpGetCommunityNameConfigSpecified;

        private PortConfiguration _speedDuplexNegotiationMode;

        public PortConfiguration SpeedDuplexNegotiationMode
        {
            get { return _speedDuplexNegotiationMode; }
            set { _speedDuplexNegotiationMode = value; SpeedDuplexNegotiationModeSpecified = true; }
        }

        [XmlIgnore]
        public bool SpeedDuplexNegotiationModeSpecified;

        public Lease Ipv4DHCPLeaseLifeTime { get; set; }

        /// <summary>
        /// XmlArrayItem gives one wrapper element named after the property, holding one
        /// ConfigMethod element per entry; when the wrapper is absent the property stays null.
        /// </summary>
        [XmlArrayItem("ConfigMethod")]
        public ConfigMethod[] Ipv4DomainNameConfigMethods { get; set; }

        [XmlArrayItem("ConfigMethod")]
        public ConfigMethod[] Ipv4WINSServerConfigMethods { get; set; }

        /// <summary>
        /// The IP versions with their addresses, first version of the table.
        /// </summary>
        [XmlElement("IPVersionConfig1")]
        public IPVersionConfig1[] IpVersionSupport { get; set; }

        /// <summary>
        /// The IP versions with their addresses, second version of the table.
        /// </summary>
        [XmlElement("IPVersionConfig2")]
        public IPVersionConfig2[] IpVersionSupport2 { get; set; }

        /// <summary>
        /// Which version of the address table the document has.
        /// </summary>
        [XmlIgnore]
        public LEDMVersion Version
        {
            // Any non-null IpVersionSupport2 selects version 2, even an empty array; version 1 is
            // reported otherwise, including when neither table is present.
            get { return IpVersionSupport2 != null ? LEDMVersion.IpAddressTableVersion2 : LEDMVersion.IpAddressTableVersion1; }
        }

        /// <summary>
        /// The IPv6 addresses, first version of the table.
        /// </summary>
        public IPConfig1[] GetIpv6IPConfigList()
        {
            // A null table is read as empty, so the loop ends at once and null is returned.
            foreach (IPVersionConfig1 version in IpVersionSupport ?? new IPVersionConfig1[0])
            {
                // Entries are checked in document order and the first IPv6 one wins: for entries
                // IPV4, IPV6, IPV6 the second entry's list is returned.
                if (version.IPVersionSupport == IPVersionSupport.IPV6)
                {
                    return version.IPConfig;
                }
            }
            // Null covers both a missing table and a table with no IPv6 entry, so the result
            // cannot tell these apart.
            return null;
        }

        /// <summary>
        /// The IPv6 addresses, second version of the table.
        /// </summary>
        public IPConfig2[] GetIpv6IPConfigList2()
        {
            // Same search as GetIpv6IPConfigList, run over the second table; Version tells which
            // of the two to call.
            foreach (IPVersionConfig2 version in IpVersionSupport2 ?? new IPVersionConfig2[0])
            {
                if (version.IPVersionSupport == IPVersionSupport.IPV6)
                {
                    return version.IPConfig;
                }
            }
            return null;
        }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// An IP version and its addresses, first version of the table.
    /// </summary>
    public class IPVersionConfig1
    {
        private string _networkStatus;

        public IPVersionSupport IPVersionSupport { get; set; }

        public string NetworkStatus
        {
            get { return _networkStatus; }
            // Unlike the flags in hpLedmIoConfigDyn, this flag follows the value: assigning null
            // clears it, so the element is dropped when written, while any non-null string, empty
            // included, sets it.
            set { _networkStatus = value; NetworkStatusSpecified = value != null; }
        }

        [XmlIgnore]
        public bool NetworkStatusSpecified { get; set; }

        /// <summary>
        /// Each IPConfig element sits directly under the version entry, with no wrapper element.
        /// </summary>
        [XmlElement("IPConfig")]
        public IPConfig1[] IPConfig { get; set; }
    }

    /// <summary>
    /// An IP version and its addresses, second version of the table.
    /// </summary>
    public class IPVersionConfig2
    {
        private string _networkStatus;

        public IPVersionSupport IPVersionSupport { get; set; }

        public string NetworkStatus
        {
            get { return _networkStatus; }
            // Same null-following flag as IPVersionConfig1.NetworkStatus.
            set { _networkStatus = value; NetworkStatusSpecified = value != null; }
        }

        [XmlIgnore]
        public bool NetworkStatusSpecified { get; set; }

        [XmlElement("IPConfig")]
        public IPConfig2[] IPConfig { get; set; }
    }
}
