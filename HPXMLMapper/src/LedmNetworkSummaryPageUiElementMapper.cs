/*
 * Reads a device's network configuration and turns it into display values for a read-only network
 * summary page. The constructor fetches four data objects in one batched call, throws unless each
 * one came back with response code 200, and then loads three string maps. After that, every
 * property is a getter over those objects. Status and method values go through a string map so the
 * UI receives resource keys, while addresses and counters are passed through as text. For IPv6 the
 * page builds one wrapper per configured address, choosing the wrapper type by the data model
 * version, and hands each wrapper the shared string map.
 */
using System;
using System.Collections;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using System.Collections.Specialized;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// Read-only mapper for the network summary page. All four data objects must load successfully,
    /// or construction fails.
    /// </summary>
    public class LedmNetworkSummaryPageUiElementMapper : LedmUiElementMapper, NetworkSummaryPageElementMapper
    {
        /// <summary>
        /// A resource key, not display text. The UI resolves it to a localized "Disabled".
        /// </summary>
        private const string DISABLED = "res_bool_Disabled";
        /// <summary>
        /// Dynamic I/O configuration. It backs almost every getter, is assigned once in the
        /// constructor and is not reassigned afterward.
        /// </summary>
        hpLedmIoConfigDyn _ioConfigDyn;
        /// <summary>
        /// I/O capabilities, read only by DHCPv6Supported and LLMNRSupported.
        /// </summary>
        hpLedmIoConfigCap _ioConfigCap;
        /// <summary>
        /// Dynamic product configuration, read only by FirmwareDatecode and ShowIPOnCPEnabled.
        /// </summary>
        hpLedmProductConfigDyn _productConfigDyn;
        /// <summary>
        /// Product capabilities, read only by ShowIPOnCPSupported.
        /// </summary>
        hpLedmProductConfigCap _productConfigCap;
        /// <summary>
        /// General map for status and config-method values. The same instance is passed to every
        /// IPv6 wrapper that Ipv6Settings builds.
        /// </summary>
        NameValueCollection _ledmStringMap;
        /// <summary>
        /// Map for link values, used by SpeedDuplexNegotiation, NetworkDuplex and NetworkSpeed.
        /// </summary>
        NameValueCollection _ledmStringMap_netSpeed;
        /// <summary>
        /// Map used only by the two SNMP community name getters.
        /// </summary>
        NameValueCollection _ledmEnumStringMap;
        /// <summary>
        /// A constructor that returns has set all four data fields and all three maps, which is why
        /// no getter below checks them for null.
        /// </summary>
        public LedmNetworkSummaryPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
            if (set)
            {
                // This page cannot be written, so a set-mode mapper is rejected outright.
                throw new InvalidOperationException("cannot set elements into DeviceConfigPageElementMapper");
            }
            else
            {
                // These names are also the keys used to read objList and responseList below, so a
                // name must match in all three places.
                ArrayList list = new ArrayList();
                list.Add("hpLedmIoConfigDyn");
                list.Add("hpLedmIoConfigCap");
                list.Add("hpLedmProductConfigDyn");
                list.Add("hpLedmProductConfigCap");

                Hashtable objList;
                Hashtable responseList;
                // One batched call fills both tables, keyed by the names in the list: objList
                // holds the parsed objects and responseList holds each request's status code.
                xmlObjManager.GetMultipleTreeObjects(list, out objList, out responseList);
                // Each cast unboxes a stored code. A missing entry therefore makes the cast throw
                // before any status check runs.
                int ioConfigDynResponseCode = (int)responseList["hpLedmIoConfigDyn"];
                int ioConfigCapResponseCode = (int)responseList["hpLedmIoConfigCap"];
                int productConfigDynResponseCode = (int)responseList["hpLedmProductConfigDyn"];
                int productConfigCapResponseCode = (int)responseList["hpLedmProductConfigCap"];

                // Any response code other than 200 fails the whole page, rather than leaving a
                // null object that would fail later inside a getter.
                if (ioConfigDynResponseCode == 200)
                {
                    // The object is taken only after its own code is checked. Each lookup uses the
                    // same key as its response code.
                    _ioConfigDyn = (hpLedmIoConfigDyn)objList["hpLedmIoConfigDyn"];
                }
                else
                {
                    throw new Exception(string.Format("hpLedmIoConfigDyn response code = {0}", ioConfigDynResponseCode));
                }

                // Checks run in this fixed order, so only the first failure is reported. For
                // example, with hpLedmIoConfigCap at 404 and hpLedmProductConfigCap at 500, the
                // exception names hpLedmIoConfigCap with 404 and the later object is never
                // examined.
                if (ioConfigCapResponseCode == 200)
                {
                    _ioConfigCap = (hpLedmIoConfigCap)objList["hpLedmIoConfigCap"];
                }
                else
                {
                    throw new Exception(string.Format("hpLedmIoConfigCap response code = {0}", ioConfigCapResponseCode));
                }

                if (productConfigDynResponseCode == 200)
                {
                    _productConfigDyn = (hpLedmProductConfigDyn)objList["hpLedmProductConfigDyn"];
                }
                else
                {
                    throw new Exception(string.Format("hpLedmProductConfigDyn response code = {0}", productConfigDynResponseCode));
                }

                if (productConfigCapResponseCode == 200)
                {
                    _productConfigCap = (hpLedmProductConfigCap)objList["hpLedmProductConfigCap"];
                }
                else
                {
                    throw new Exception(string.Format("hpLedmProductConfigCap response code = {0}", productConfigCapResponseCode));
                }
            }

            // The string maps load in both branches, but set mode has already thrown before
            // reaching here.
            _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
            // The maps come from properties resources under the same base name. Each one serves a
            // different group of getters, as noted on the fields.
            _ledmStringMap_netSpeed = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_netSpeed.properties");
            _ledmEnumStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmEnumMap.properties");

        }

        /// <summary>
        /// The support flag comes from the dynamic object, not from _ioConfigCap.
        /// </summary>
        public bool Ipv4StatusSupported
        {
            get
            {
                return _ioConfigDyn.Ipv4NetworkStatusSupported;
            }
        }

        public string Ipv4Status
        {
            get
            {
                // Shows the disabled key instead of a stale status when IPv4 is off.
                if (this.IPv4Enabled)
                {
                    // The status enum's name, obtained through ToString, is the lookup key, so the
                    // map must contain an entry for each enum name.
                    return GetMappedString(_ioConfigDyn.Ipv4NetworkStatus.ToString(), _ledmStringMap);
                }
                else
                {
                    return DISABLED;
                }
            }
        }

        public string Ipv4IPAddress
        {
            get
            {
                // Addresses pass through exactly as the device reported them, with no mapping and
                // no IPv4Enabled check, unlike Ipv4Status.
                return _ioConfigDyn.Ipv4Address;
            }
        }

        public string Ipv4SubnetMask
        {
            get
            {
                return _ioConfigDyn.Ipv4SubnetMask;
            }
        }

        public string Ipv4DefaultGateway
        {
            get
            {
                return _ioConfigDyn.Ipv4DefaultGateway;
            }
        }

        public bool Ipv4IPConfigBySupported
        {
            get
            {
                // Supported means the device reported a config method at all. A missing value
                // yields false.
                if (_ioConfigDyn.Ipv4IPConfigMethod != null)
                {
                    return true;
                }
                return false;
            }
        }

        public string Ipv4IPConfigBy
        {
            get
            {
                // The raw method string is mapped directly. Callers can use
                // Ipv4IPConfigBySupported to learn whether a value exists first.
                return GetMappedString(_ioConfigDyn.Ipv4IPConfigMethod, _ledmStringMap);
            }
        }

        public string Ipv4ConfigurationServer
        {
            get
            {
                // Returned unmapped, and without checking the IPv4 config method.
                return _ioConfigDyn.Ipv4DhcpConfigurationServer;
            }
        }

        public string Ipv4DHCPLeaseTime
        {
            get
            {
                // The lease time is optional in the data, so null is returned when it is absent.
                if (_ioConfigDyn.Ipv4DHCPLeaseLifeTime != null)
                {
                    // The numeric lease time is converted to its plain ToString text.
                    return _ioConfigDyn.Ipv4DHCPLeaseLifeTime.LeaseTime.ToString();
                }
                return null;
            }
        }

        public string Ipv4WINSServer
        {
            get
            {
                return _ioConfigDyn.Ipv4WINSServer;
            }
        }

        public string IPv6Status
        {
            get
            {
                // This reads the same flag that IPv6Enabled returns, mirroring how Ipv4Status uses
                // IPv4Enabled.
                if (_ioConfigDyn.Ipv6Enabled)
                {
                    return GetMappedString(_ioConfigDyn.Ipv6NetworkStatus.ToString(), _ledmStringMap);
                }
                else
                {
                    return DISABLED;
                }
            }
        }

        public Ipv6Settings[] Ipv6Settings
        {
            get
            {
                // The IPv6 list shape depends on the data model version. Any version other than
                // 1.0 or 2.1, or a missing list, returns null.
                if (_ioConfigDyn.Version == Com.HP.HPXML.DD.LEDMObjects.LowEndDataModel.LEDMVersion.v1_0)
                {
                    // Version 1.0 exposes its list through GetIpv6IPConfigList as IPConfig1
                    // entries, which are wrapped by LedmIpv6Settings.
                    IPConfig1[] ipv6ConfigList = _ioConfigDyn.GetIpv6IPConfigList();
                    if (ipv6ConfigList != null)
                    {
                        // The array has the list's length and is filled in order, so wrapper i
                        // corresponds to entry i. An empty list yields an empty array, not null.
                        LedmIpv6Settings[] ipv6Settings = new LedmIpv6Settings[ipv6ConfigList.Length];
                        int index = 0;
                        foreach (IPConfig1 ipv6Config in ipv6ConfigList)
                        {
                            ipv6Settings[index] = new LedmIpv6Settings(ipv6Config, _ledmStringMap);
                            index++;
                        }
                        // The LedmIpv6Settings[] is returned as Ipv6Settings[] through array
                        // covariance. Storing an element of another Ipv6Settings type into the
                        // returned array would throw ArrayTypeMismatchException.
                        return ipv6Settings;
                    }
                }
                else if (_ioConfigDyn.Version == Com.HP.HPXML.DD.LEDMObjects.LowEndDataModel.LEDMVersion.v2_1)
                {
                    // Version 2.1 uses a separate accessor and entry type, IPConfig2, which is
                    // wrapped by LedmIpv6Settings2 below.
                    IPConfig2[] ipv6ConfigList = _ioConfigDyn.GetIpv6IPConfigList2();
                    if (ipv6ConfigList != null)
                    {
                        LedmIpv6Settings2[] ipv6Settings = new LedmIpv6Settings2[ipv6ConfigList.Length];
                        int index = 0;
                        foreach (IPConfig2 ipv6Config in ipv6ConfigList)
                        {
                            // Every wrapper shares the general string map, so its config methods
                            // map the same way as the page's own statuses.
                            ipv6Settings[index] = new LedmIpv6Settings2(ipv6Config, _ledmStringMap);
                            index++;
                        }
                        return ipv6Settings;
                    }
                }
                // Reached for any other version, or when the version's list is null.
                return null;
            }
        }

        public string Ipv6DomainName
        {
            get
            {
                return _ioConfigDyn.Ipv6DomainName;
            }
        }

        public string IPv6PreferredAddress
        {
            get
            {
                return _ioConfigDyn.Ipv6PreferredIpAddress;
            }
        }

        public string HostName
        {
            get
            {
                // This is the current hostname, read from the dynamic object.
                return _ioConfigDyn.CurrentHostname;
            }
        }

        public string DomainName
        {
            get
            {
                // This is the IPv4 domain name. The IPv6 one is exposed separately by
                // Ipv6DomainName.
                return _ioConfigDyn.Ipv4DomainName;
            }
        }

        public string BonjourServiceName
        {
            get
            {
                return _ioConfigDyn.BonjourServiceName;
            }
        }

        public string BonjourDomainName
        {
            get
            {
                return _ioConfigDyn.BonjourDomainName;
            }
        }

        public string HardwareAddress
        {
            get
            {
                return _ioConfigDyn.HardwareAddress;
            }
        }

        public string FirmwareDatecode
        {
            get
            {
                // The date code comes from product configuration, not from the I/O data.
                return _productConfigDyn.FWVersionDate;
            }
        }

        public bool SpeedDuplexNegotiationSupported
        {
            get
            {
                // The support flag and the value both come from the dynamic I/O object.
                return _ioConfigDyn.LinkNegotiationSupported;
            }
        }

        public string SpeedDuplexNegotiation
        {
            get
            {
                // Uses the separate net-speed map, because link values map to different display
                // keys.
                return GetMappedString(_ioConfigDyn.LinkNegotiation.ToString(), _ledmStringMap_netSpeed);
            }
        }

        public bool NetworkDuplexSupported
        {
            get
            {
                // Speed and duplex share one combined mode value, so this and
                // NetworkSpeedSupported return the same flag.
                return _ioConfigDyn.SpeedDuplexNegotiationModeSupported;
            }
        }

        public string NetworkDuplex
        {
            get
            {
                // The enum name is expected to be "<speed>_<duplex>", and index 1 is the duplex
                // part. A name without "_" would throw IndexOutOfRangeException.
                string[] speedData = _ioConfigDyn.SpeedDuplexNegotiationMode.ToString().Split('_');
                // For a mode named "x_y", Split gives ["x", "y"] and "y" is mapped. For a name
                // like "x_y_z", index 1 is still "y" and "z" is ignored.
                return GetMappedString(speedData[1], _ledmStringMap_netSpeed);
            }
        }

        public bool NetworkSpeedSupported
        {
            get
            {
                // This is the same flag as NetworkDuplexSupported, because both values come from
                // one mode.
                return _ioConfigDyn.SpeedDuplexNegotiationModeSupported;
            }
        }

        public string NetworkSpeed
        {
            get
            {
                // Index 0 of the same "<speed>_<duplex>" enum name is the speed.
                string[] speedData = _ioConfigDyn.SpeedDuplexNegotiationMode.ToString().Split('_');
                // For "x_y" this maps "x". Any part after the second underscore is ignored here as
                // well.
                return GetMappedString(speedData[0], _ledmStringMap_netSpeed);
            }
        }

        public bool AutomaticCrossoverSupported
        {
            get
            {
                return _ioConfigDyn.AutomaticCrossOverModeSupported;
            }
        }

        public bool AutomaticCrossover
        {
            get
            {
                // Only EnableDisable.enabled yields true. Every other enum value yields false.
                if (_ioConfigDyn.AutomaticCrossOverMode == EnableDisable.enabled)
                {
                    return true;
                }
                return false;
            }
        }

        public bool ConnectionTimeoutSupported
        {
            get
            {
                return _ioConfigDyn.DisconnectTimeoutSupported;
            }
        }

        public string ConnectionTimeout
        {
            get
            {
                // The timeout value is returned as its ToString text, with no unit attached.
                return _ioConfigDyn.DisconnectTimeout.ToString();
            }
        }

        public string SNMPVersion
        {
            get
            {
                // The device's version string is passed through unmapped, and only while SNMP is
                // enabled.
                if (_ioConfigDyn.SnmpEnabled)
                {
                    return _ioConfigDyn.SnmpVersion;
                }
                // When SNMP is off, "1" is reported instead of the device value.
                return "1";
            }
        }

        public string SNMPStatus
        {
            get
            {
                if (_ioConfigDyn.SnmpEnabled)
                {                    
                    // The access option enum's name is the lookup key in the general map.
                    return GetMappedString(_ioConfigDyn.SnmpAccessOption.ToString(), _ledmStringMap);
                }
                return DISABLED;
            }
        }

        public string GetCommunityName
        {
            get
            {
                // A missing community name is shown as disabled. A present one is passed through
                // the enum map, so known values get display keys.
                if (_ioConfigDyn.SnmpGetCommunityName == null)
                {
                    return DISABLED;
                }                
                return GetMappedString(_ioConfigDyn.SnmpGetCommunityName, _ledmEnumStringMap);                
            }
        }

        public string SetCommunityName
        {
            get
            {
                // Follows the same rule as GetCommunityName: null gives the disabled key, and any
                // other value is looked up in the enum map.
                if (_ioConfigDyn.SnmpSetCommunityName == null)
                {
                    return DISABLED;
                }                
                return GetMappedString(_ioConfigDyn.SnmpSetCommunityName, _ledmEnumStringMap);               
            }
        }

        public string TotalPacketsReceived
        {
            get
            {
                // The traffic counters from here down are returned as their ToString text,
                // unmapped and without any enabled or supported check.
                return _ioConfigDyn.TotalPacketsReceived.ToString();
            }
        }

        public string UnicastPacketsReceived
        {
            get
            {
                return _ioConfigDyn.TotalUnicastPacketsReceived.ToString();
            }
        }

        public string BadPacketsReceived
        {
            get
            {
                return _ioConfigDyn.BadPacketsReceived.ToString();
            }
        }

        public string FramingErrorsReceived
        {
            get
            {
                return _ioConfigDyn.FramingErrorsReceived.ToString();
            }
        }

        public string TotalPacketsTransmitted
        {
            get
            {
                return _ioConfigDyn.TotalPacketsTransmitted.ToString();
            }
        }

        public string UnsendablePackets
        {
            get
            {
                return _ioConfigDyn.UnsendablePackets.ToString();
            }
        }

        public string TransmitCollisions
        {
            get
            {
                return _ioConfigDyn.TransmitCollisions.ToString();
            }
        }

        public string TransmitLateCollisions
        {
            get
            {
                return _ioConfigDyn.TransmitLateCollisions.ToString();
            }
        }


        public bool IPv4Enabled
        {
            get
            {
                // Ipv4Status reads this property to choose between the mapped status and the
                // disabled key.
                return _ioConfigDyn.Ipv4Enabled;
            }
        }

        public bool IPv6Enabled
        {
            get
            {
                return _ioConfigDyn.Ipv6Enabled;
            }
        }

        public bool LPDPrintingEnabled
        {
            get
            {
                return _ioConfigDyn.LpdEnabled;
            }
        }

        /// <summary>
        /// The device data model carries no CIFS data, so both CIFS properties are fixed to false.
        /// </summary>
        public bool CIFSSupported
        {
            get
            {
                return false;
            }
        }

        public bool CIFSEnabled
        {
            get
            {
                return false;
            }
        }

        public bool mDNSConfigEnabled
        {
            get
            {
                // The mDNS flag is read from the device's Bonjour setting.
                return _ioConfigDyn.BonjourEnabled;
            }
        }

        public bool SLPConfigEnabled
        {
            get
            {
                return _ioConfigDyn.SlpEnabled;
            }
        }

        public bool WSDiscoveryEnabled
        {
            get
            {
                return _ioConfigDyn.WsDiscoveryEnabled;
            }
        }

        public bool SnmpEnabled
        {
            get
            {
                return _ioConfigDyn.SnmpEnabled;
            }
        }

        public bool ShowIPOnCPSupported
        {
            get
            {
                // The capability comes from the product capabilities, while the matching enabled
                // flag below comes from the dynamic product configuration.
                return _productConfigCap.ShowIPOnCPSupported;
            }
        }

        public bool ShowIPOnCPEnabled
        {
            get
            {
                return _productConfigDyn.ShowIPOnCPEnabled;
            }
        }

        public bool DHCPv6Supported
        {
            get
            {
                // The DHCPv6 and LLMNR support flags come from _ioConfigCap, but their enabled
                // flags come from _ioConfigDyn.
                return _ioConfigCap.DHCPv6Supported;
            }
        }

        public bool DHCPv6Enabled
        {
            get
            {
                return _ioConfigDyn.Dhcpv6Enabled;
            }
        }

        public bool LLMNRSupported
        {
            get
            {
                return _ioConfigCap.LLMNRSupported;
            }
        }

        public bool LLMNREnabled
        {
            get
            {
                return _ioConfigDyn.LlmnrEnabled;
            }
        }

        /// <summary>
        /// These members have no counterpart in the data model and throw if read. Callers must not
        /// touch them for this protocol.
        /// </summary>
        public string mDNSName
        {
            get { throw new System.Exception("mDNSName not supported by LEDM."); }
        }

        public bool Printing9100Supported
        {
            get { throw new System.Exception("Printing9100Supported not supported by LEDM."); }
        }

        public bool Printing9100Enabled
        {
            get { throw new System.Exception("Printing9100Enabled not supported by LEDM."); }
        }

        public bool DHCPSupported
        {
            get { throw new System.Exception("DHCPSupported not supported by LEDM."); }
        }

        public bool DHCPEnabled
        {
            get { throw new System.Exception("DHCPEnabled not supported by LEDM."); }
        }

        public bool BOOTPSupported
        {
            get { throw new System.Exception("BOOTPSupported not supported by LEDM."); }
        }

        public bool BOOTPEnabled
        {
            get { throw new System.Exception("BOOTPEnabled not supported by LEDM."); }
        }

        public bool AUTOIPSupported
        {
            get { throw new System.Exception("AUTOIPSupported not supported by LEDM."); }
        }

        public bool AUTOIPEnabled
        {
            get { throw new System.Exception("AUTOIPEnabled not supported by LEDM."); }
        }

        public bool PasswordSetSupported
        {
            get { throw new System.Exception("PasswordSetSupported not supported by LEDM."); }
        }

        public bool PasswordSetEnabled
        {
            get { throw new System.Exception("PasswordSetEnabled not supported by LEDM."); }
        }
    }

    /// <summary>
    /// IPv6 settings from the 2.1 data model, with config methods mapped through the shared string
    /// map.
    /// </summary>
    public class LedmIpv6Settings2 : LedmUiElementMapper, Ipv6Settings
    {
        /// <summary>
        /// One IPv6 configuration entry. Every getter reads through it, and nested sections are
        /// dereferenced without null checks, so a getter whose section is absent throws. Only the
        /// two lifetime getters handle absence.
        /// </summary>
        private IPConfig2 _ipv6ConfigSettings;
        /// <summary>
        /// The general map handed in by the network summary mapper. It is used for every
        /// config-method getter.
        /// </summary>
        private NameValueCollection _ledmStringMap;

        public LedmIpv6Settings2(IPConfig2 ipv6ConfigSettings, NameValueCollection ledmStringMap)
        {
            _ipv6ConfigSettings = ipv6ConfigSettings;
            _ledmStringMap = ledmStringMap;
        }

        public bool NetworkIdentificationAvailable
        {
            get
            {
                throw new NotImplementedException("NetworkIdentificationAvailable not implemented yet");
            }
        }

        public int AddressExpirationLeaseTime
        {
            get
            {
                // Reads LeaseTime directly from the expiration section, with no fallback when that
                // section is absent.
                return _ipv6ConfigSettings.AddressExpirationLeaseTime.LeaseTime;
            }
        }

        public string DefaultGateway
        {
            get
            {
                return _ipv6ConfigSettings.DefaultGateway;
            }
        }

        public int DhcpLeaseLifeTime
        {
            get
            {
                // Goes two levels deep, DHCPConfig and then DHCPLeaseLifeTime, so both must be
                // present.
                return _ipv6ConfigSettings.DHCPConfig.DHCPLeaseLifeTime.LeaseTime;
            }
        }

        public string DhcpServerIPAddress
        {
            get
            {
                return _ipv6ConfigSettings.DHCPConfig.DHCPServerIPAddress;
            }
        }

        public string DomainName
        {
            get
            {
                return _ipv6ConfigSettings.DomainName;
            }
        }

        public string DomainNameConfigMethod
        {
            get
            {
                // Only the first listed config method is shown. An empty list throws.
                return GetMappedString(_ipv6ConfigSettings.DomainNameConfig.ConfigMethod[0].ToString(), _ledmStringMap);
            }
        }

        public string DomainNameConfigurationServer
        {
            get
            {
                return _ipv6ConfigSettings.DomainNameConfig.ConfigurationServer;
            }
        }

        public bool IPv6SettingsAvailable
        {
            get { throw new NotImplementedException("IPv6SettingsAvailable NOT IMPLEMENTED YIET"); }
        }

        public string Hostname
        {
            get
            {
                return _ipv6ConfigSettings.Hostname;
            }
        }

        public string HostnameConfigMethod
        {
            get
            {
                // Follows the same first-entry rule as DomainNameConfigMethod: only
                // ConfigMethod[0] is mapped, and an empty list throws.
                return GetMappedString(_ipv6ConfigSettings.HostnameConfig.ConfigMethod[0].ToString(), _ledmStringMap);
            }
        }

        public string HostnameConfigurationServer
        {
            get
            {
                return _ipv6ConfigSettings.HostnameConfig.ConfigurationServer;
            }
        }

        public string IpAddress
        {
            get
            {
                return _ipv6ConfigSettings.IPAddress;
            }
        }

        public string IpConfigMethod
        {
            get
            {
                // IPConfigMethod is a single string rather than a list, so it is mapped as is,
                // with no index.
                return GetMappedString(_ipv6ConfigSettings.IPConfigMethod, _ledmStringMap);
            }
        }

        public int IpAddressPrefixLength
        {
            get
            {
                return this._ipv6ConfigSettings.IPAddressPrefixLength;
            }
        }

        public bool IpAddressPrefixLengthSupported
        {
            get
            {
                // Reports the Specified flag rather than the value. Callers should check it before
                // relying on IpAddressPrefixLength.
                return this._ipv6ConfigSettings.IPAddressPrefixLengthSpecified;
            }
        }

        public string SubnetMask
        {
            get
            {
                return _ipv6ConfigSettings.SubnetMask;
            }
        }

        public string WinsServerName
        {
            get
            {
                return _ipv6ConfigSettings.WINSServerName;
            }
        }

        public string WinsServerConfigMethod
        {
            get
            {
                // Only the first WINS config method is mapped, and an empty list throws.
                return GetMappedString(_ipv6ConfigSettings.WINSServerConfig.ConfigMethod[0].ToString(), _ledmStringMap);
            }
        }

        public string WinsConfigurationServer
        {
            get
            {
                return this._ipv6ConfigSettings.WINSServerConfig.ConfigurationServer;
            }
        }

        public long IpAddressPreferredLifetime
        {
            get
            {
                // The lifetime section is optional, so it is checked before LeaseTime is read.
                if (this._ipv6ConfigSettings.IPAddressPreferredLifetime != null)
                {
                    return this._ipv6ConfigSettings.IPAddressPreferredLifetime.LeaseTime;
                }
                // A missing lifetime is reported as 0xffffffff (4294967295), which is why the
                // return type is long rather than int.
                return 0xffffffff;
            }
        }

        public long IpAddressValidLifetime
        {
            get
            {
                if (this._ipv6ConfigSettings.IPAddressValidLifetime != null)
                {
                    return this._ipv6ConfigSettings.IPAddressValidLifetime.LeaseTime;
                }
                // A missing valid lifetime gets the same 0xffffffff value as a missing preferred
                // lifetime.
                return 0xffffffff;
            }
        }

    }
}
