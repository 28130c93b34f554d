/*
 * Maps the network capability document. It covers the discovery and management protocols the
 * printer supports, the maximum lengths of its name strings, a lease time range, reset addresses
 * and the accepted speed and duplex modes. Each bool and int is paired with a Specified flag
 * raised by its setter, so after parsing a false flag means the element was absent, not that the
 * value is false or 0. The range binds as a Range field and is also offered as a Hashtable through
 * Range.ToHashtable.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The network (I/O) capabilities (IoConfigCap).
    /// </summary>
    public class hpLedmIoConfigCap : LowEndDataModel
    {
        public hpLedmIoConfigCap()
        {
        }

        public hpLedmIoConfigCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmIoConfigCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmIoConfigCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Writing a backing field directly bypasses its flag, and that value would then not be
        /// serialized.
        /// </summary>
        private int _bonjourServiceNameStringLength;

        public int BonjourServiceNameStringLength
        {
            get { return _bonjourServiceNameStringLength; }
            set { _bonjourServiceNameStringLength = value; BonjourServiceNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool BonjourServiceNameStringLengthSpecified;

        private bool _bonjourSupported;

        /// <summary>
        /// Check BonjourSupportedSpecified before trusting this value: an absent element also reads
        /// as false.
        /// </summary>
        public bool BonjourSupported
        {
            get { return _bonjourSupported; }
            set { _bonjourSupported = value; BonjourSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool BonjourSupportedSpecified;

        private bool _dHCPv6Supported;

        public bool DHCPv6Supported
        {
            get { return _dHCPv6Supported; }
            set { _dHCPv6Supported = value; DHCPv6SupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool DHCPv6SupportedSpecified;

        private int _defaultHostNameStringLength;

        /// <summary>
        /// A length of 0 with a false flag means no limit was given, not a zero-length name.
        /// </summary>
        public int DefaultHostNameStringLength
        {
            get { return _defaultHostNameStringLength; }
            set { _defaultHostNameStringLength = value; DefaultHostNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool DefaultHostNameStringLengthSpecified;

        /// <summary>
        /// This is a public field, not a property; XmlSerializer binds public fields too, here
        /// under the element name DisconnectTimeoutLeaseTimeRange.
        /// </summary>
        [XmlElement("DisconnectTimeoutLeaseTimeRange")]
        public Range DisconnectTimeoutLeaseTimeRangeValue;

        [XmlIgnore]
        public Hashtable DisconnectTimeoutLeaseTimeRange
        {
            // Computed from the field at each read, so a newly assigned range shows at once;
            // XmlIgnore keeps the Hashtable out of the XML.
            get { return Range.ToHashtable(DisconnectTimeoutLeaseTimeRangeValue); }
        }

        private int _ipv4DomainNameStringLength;

        public int Ipv4DomainNameStringLength
        {
            get { return _ipv4DomainNameStringLength; }
            set { _ipv4DomainNameStringLength = value; Ipv4DomainNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv4DomainNameStringLengthSpecified;

        private bool _ipv4Supported;

        public bool Ipv4Supported
        {
            get { return _ipv4Supported; }
            set { _ipv4Supported = value; Ipv4SupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv4SupportedSpecified;

        private int _ipv6DomainNameStringLength;

        public int Ipv6DomainNameStringLength
        {
            get { return _ipv6DomainNameStringLength; }
            set { _ipv6DomainNameStringLength = value; Ipv6DomainNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv6DomainNameStringLengthSpecified;

        private bool _ipv6Supported;

        public bool Ipv6Supported
        {
            get { return _ipv6Supported; }
            set { _ipv6Supported = value; Ipv6SupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool Ipv6SupportedSpecified;

        private bool _lLMNRSupported;

        public bool LLMNRSupported
        {
            get { return _lLMNRSupported; }
            set { _lLMNRSupported = value; LLMNRSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool LLMNRSupportedSpecified;

        private bool _lPDSupported;

        public bool LPDSupported
        {
            get { return _lPDSupported; }
            set { _lPDSupported = value; LPDSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool LPDSupportedSpecified;

        /// <summary>
        /// The reset addresses are null when the printer does not list them, and are then left out
        /// on output.
        /// </summary>
        public string ResetHostDomainNameSettingsUrl { get; set; }

        public string ResetNetworkSettingsUrl { get; set; }

        private bool _sLPSupported;

        public bool SLPSupported
        {
            get { return _sLPSupported; }
            set { _sLPSupported = value; SLPSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool SLPSupportedSpecified;

        private bool _sNMPSupported;

        public bool SNMPSupported
        {
            get { return _sNMPSupported; }
            set { _sNMPSupported = value; SNMPSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool SNMPSupportedSpecified;

        private int _snmpGetCommunityNameStringLength;

        /// <summary>
        /// As with the other limits, 0 is meaningful only when the matching flag is true.
        /// </summary>
        public int SnmpGetCommunityNameStringLength
        {
            get { return _snmpGetCommunityNameStringLength; }
            set { _snmpGetCommunityNameStringLength = value; SnmpGetCommunityNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool SnmpGetCommunityNameStringLengthSpecified;

        private int _snmpSetCommunityNameStringLength;

        public int SnmpSetCommunityNameStringLength
        {
            get { return _snmpSetCommunityNameStringLength; }
            set { _snmpSetCommunityNameStringLength = value; SnmpSetCommunityNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool SnmpSetCommunityNameStringLengthSpecified;

        /// <summary>
        /// Bound as a SpeedDuplexNegotiationModeSupport wrapper with repeated
        /// SpeedDuplexNegotiationMode items, whose values are kept as strings.
        /// </summary>
        [XmlArrayItem("SpeedDuplexNegotiationMode")]
        public string[] SpeedDuplexNegotiationModeSupport { get; set; }

        private bool _wsDiscoverySupported;

        /// <summary>
        /// Assigning false still raises the flag, so the element is written with false.
        /// </summary>
        public bool WsDiscoverySupported
        {
            get { return _wsDiscoverySupported; }
            set { _wsDiscoverySupported = value; WsDiscoverySupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool WsDiscoverySupportedSpecified;

        /// <summary>
        /// Bound as a SnmpGetCommunityNameConfigSupport wrapper whose repeated CommunityNameConfig
        /// items each become one CommunityNameConfig object.
        /// </summary>
        [XmlArrayItem("CommunityNameConfig")]
        public CommunityNameConfig[] SnmpGetCommunityNameConfigSupport { get; set; }
    }
}
