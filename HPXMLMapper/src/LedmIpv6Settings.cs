/*
 * Presents one IPv6 configuration record as read-only settings. The constructor stores the record
 * and a string map supplied by the caller, and each property reads a field of that record when
 * asked. Config-method properties take the first entry of their method list and translate it into
 * display text through the given map.
 */
using System;

using DD = Com.HP.HPXML.DD;
using LEDMObjects = Com.HP.HPXML.DD.LEDMObjects;

using System.Collections.Specialized;

namespace Com.HP.HPXML.Mapper
{
	public class LedmIpv6Settings : LedmUiElementMapper, Ipv6Settings
	{
		#region Private Data

		DD.IPConfig1 _ipv6ConfigSettings;

		#endregion
		#region Constructor

		NameValueCollection _ledmStringMap;
		/// <summary>
		/// No object manager is passed in; all data comes from the given record, and the map is
		/// used as given rather than loaded here.
		/// </summary>
		public LedmIpv6Settings(Com.HP.HPXML.DD.IPConfig1 ipv6ConfigSettings, NameValueCollection ledmStringMap)
		{
			_ipv6ConfigSettings = ipv6ConfigSettings;
			_ledmStringMap = ledmStringMap;
		}

		#endregion
		#region Ipv6Settings Methods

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
				// Only the first configured method is mapped, so ConfigMethod must hold at least
				// one entry or the indexing throws.
				return this.GetMappedString (_ipv6ConfigSettings.DomainNameConfig.ConfigMethod[0].ToString (), _ledmStringMap);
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
			get
			{
				throw new NotImplementedException("IPv6SettingsAvailable NOT IMPLEMENTED YIET");
			}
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
				return this.GetMappedString (_ipv6ConfigSettings.HostnameConfig.ConfigMethod[0].ToString (), _ledmStringMap);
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
				// The address config method is a plain string, so it is mapped directly without
				// indexing a list.
				return this.GetMappedString (_ipv6ConfigSettings.IPConfigMethod, _ledmStringMap);
			}
		}

		public int IpAddressPrefixLength
		{
			get
			{
				return _ipv6ConfigSettings.IPAddressPrefixLength;
			}
		}
		
		public bool IpAddressPrefixLengthSupported
		{
			get
			{
				// Returns the Specified flag rather than a length, so callers can tell whether
				// IpAddressPrefixLength holds a value from the record.
				return _ipv6ConfigSettings.IPAddressPrefixLengthSpecified;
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
				return this.GetMappedString (_ipv6ConfigSettings.WINSServerConfig.ConfigMethod[0].ToString (), _ledmStringMap);
			}
		}

		public string WinsConfigurationServer
		{
			get
			{
				return _ipv6ConfigSettings.WINSServerConfig.ConfigurationServer;
			}
		}

		public long IpAddressPreferredLifetime
		{
			get
			{
				// An absent lifetime element falls back to 4294967295 (2^32 − 1). That is larger
				// than Int32.MaxValue, so it needs the long return type.
				if (_ipv6ConfigSettings.IPAddressPreferredLifetime != null)
				{
					return _ipv6ConfigSettings.IPAddressPreferredLifetime.LeaseTime;
				}

				return 4294967295;
			}
		}

		public long IpAddressValidLifetime
		{
			get
			{
				if (_ipv6ConfigSettings.IPAddressValidLifetime != null)
				{
					return _ipv6ConfigSettings.IPAddressValidLifetime.LeaseTime;
				}
				// Uses the same fallback as the preferred lifetime when the valid-lifetime element
				// is absent.
				return 4294967295;
			}
		}

		#endregion
	}
}
