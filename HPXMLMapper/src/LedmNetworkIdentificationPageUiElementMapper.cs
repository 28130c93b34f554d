/*
 * Maps host name, domain name and Bonjour settings between the UI and the device's LEDM I/O
 * configuration. In read mode the constructor fetches both the dynamic config and its capability
 * object in one GetMultipleTreeObjects call; in set mode it fetches only the capability object,
 * and the dynamic object is created empty on the first setter call through SetIoConfigDyn. Setters
 * collect changes on that one instance, and WriteSettings then passes it to the base class.
 * Getters read _ioConfigDyn directly, so they rely on it having been loaded in read mode or
 * created by a setter. The "ConfigBy" getters turn enum names into display text through a string
 * map loaded from an embedded properties resource.
 */
using System.Collections.Specialized;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	public class LedmNetworkIdentificationPageUiElementMapper : LedmUiElementMapper, NetworkIdentificationPageElementMapper
	{
		Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigDyn _ioConfigDyn;
		Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigCap _ioConfigCap;
		
		/// <summary>
		/// Looks up display text by enum name; the ConfigBy getters pass it to GetMappedString.
		/// </summary>
		private NameValueCollection _ledmStringMap = null;

		public LedmNetworkIdentificationPageUiElementMapper( Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set )
			: base(xmlObjManager)
		{
			if(set)
			{
				_ioConfigCap = (Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigCap)xmlObjManager.GetTreeObject( typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigCap) );
			}
			else
			{
				// The names added here are also the keys used to pull each object back out of the
				// returned Hashtable.
				System.Collections.ArrayList typeNamesList = new System.Collections.ArrayList();
				typeNamesList.Add("hpLedmIoConfigDyn");
				typeNamesList.Add("hpLedmIoConfigCap");

				System.Collections.Hashtable map = xmlObjManager.GetMultipleTreeObjects( typeNamesList );

				_ioConfigDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigDyn)map["hpLedmIoConfigDyn"];
				_ioConfigCap = (Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigCap)map["hpLedmIoConfigCap"];
			}

			// Loaded in both modes, so the ConfigBy getters work whichever way the mapper was
			// built.
			_ledmStringMap = LoadStringMap( "LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties" );
		}

		public void WriteSettings(Com.HP.HPXML.XmlObjectManager.SetType setMethod)
		{
			// In set mode with no setter called yet, _ioConfigDyn is still null and nothing is
			// written.
			if(_ioConfigDyn != null)
			{
				WriteSettings( (Com.HP.HPXML.DD.LEDMObjects.LowEndDataModel)_ioConfigDyn, setMethod );
			}
		}
		
		/// <summary>
		/// Every setter goes through here. In read mode it returns the loaded object, so edits land
		/// on the fetched data; in set mode the first call creates a fresh settable object and
		/// later calls reuse it, so all changes reach one WriteSettings call.
		/// </summary>
		private Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigDyn SetIoConfigDyn
		{	get
			{
				if(_ioConfigDyn == null)
				{
					_ioConfigDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigDyn)ObjectManager.GetNewSettableLedmObject( typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigDyn) );
				}
				return _ioConfigDyn;
			}
		}

		/// <summary>
		/// Works in both modes because the capability object, which supplies the reset URL, is
		/// loaded either way; ObjectManager must be an LedmXmlObjectManager or the cast throws
		/// InvalidCastException.
		/// </summary>
		public void RestoreHostDomainNameDefaults()
		{
			( (Com.HP.HPXML.DD.LEDMObjects.LedmXmlObjectManager)ObjectManager ).ResetResource(_ioConfigCap.ResetHostDomainNameSettingsUrl);
		}

		public string HostName
		{	get { return _ioConfigDyn.CurrentHostname; }
			set { SetIoConfigDyn.CurrentHostname = value; }
		}

		/// <summary>
		/// The enum's ToString name is the lookup key, for example a value named DHCPv6 is looked
		/// up under "DHCPv6".
		/// </summary>
		public string HostNameConfigBy
		{	get { return GetMappedString( _ioConfigDyn.CurrentHostnameConfigByMethod.ToString(), _ledmStringMap ); }
		}

		public string DomainName
		{	get { return _ioConfigDyn.Ipv4DomainName; }
			set 
			{
				// Null is stored as an empty string, so assigning null clears the IPv4 domain
				// name.
				if(value == null)
				{
					SetIoConfigDyn.Ipv4DomainName = "" ;
				}
				else
				{
					SetIoConfigDyn.Ipv4DomainName = value;
				}
			}
		}

		/// <summary>
		/// Only the first element of Ipv4DomainNameConfigMethods is shown, so the collection must
		/// hold at least one entry.
		/// </summary>
		public string DomainNameConfigBy
		{	get { return GetMappedString( _ioConfigDyn.Ipv4DomainNameConfigMethods[0].ToString(), _ledmStringMap ); }
		}

		public bool IPv4Enabled
		{	get { return _ioConfigDyn.Ipv4Enabled; }
		}

		public bool IPv6Enabled
		{	get { return _ioConfigDyn.Ipv6Enabled; }
		}

		public string IPv6DomainName
		{	get { return _ioConfigDyn.Ipv6DomainName; }
			set 
			{
				// Same rule as the IPv4 domain name: null is stored as an empty string.
				if(value == null)
				{
					SetIoConfigDyn.Ipv6DomainName = "" ;
				}
				else
				{
					SetIoConfigDyn.Ipv6DomainName = value;
				}
			}
		}

		public string IPv6DomainNameConfigBy
		{	get { return GetMappedString( _ioConfigDyn.Ipv6DomainNameConfigBy.ToString(), _ledmStringMap ); }
		}

		public bool DomainNameSupported
		{	get { return _ioConfigDyn.DomainNameSupported; }
		}

		public bool Ipv6DomainNameSupported
		{	get { return _ioConfigDyn.Ipv6DomainNameSupported; }
		}

		public bool BonjourEnabled
		{	get { return _ioConfigDyn.BonjourEnabled; }
		}

		public string BonjourServiceName
		{	get { return _ioConfigDyn.BonjourServiceName; }
			set { SetIoConfigDyn.BonjourServiceName = value; }
		}

		public string BonjourDomainName
		{
			get { return _ioConfigDyn.BonjourDomainName; }
		}

		/// <summary>
		/// Reading folds Administrator, AutoIP, UserSpecified and any method not listed into
		/// ADMINISTRATOR, so reading AutoIP and writing it back stores Administrator.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority HostNamePriority
		{	get
			{
				switch( _ioConfigDyn.PreferredHostnamePriority )
				{
					case Com.HP.HPXML.DD.ConfigMethod.Administrator:
					case Com.HP.HPXML.DD.ConfigMethod.AutoIP:
					case Com.HP.HPXML.DD.ConfigMethod.UserSpecified:
						return Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.ADMINISTRATOR;

					case Com.HP.HPXML.DD.ConfigMethod.DHCPv4_BOOTP:
						return Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.DHCP_BOOTP;
					
					case Com.HP.HPXML.DD.ConfigMethod.DHCPv6:
						return Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.DHCPV6;
						
					default:
						return Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.ADMINISTRATOR;
				}
			}
			set
			{
				// A value outside the three cases never touches SetIoConfigDyn, so it neither
				// changes the priority nor creates a settable object.
				switch( value )
				{
					case Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.ADMINISTRATOR:
						SetIoConfigDyn.PreferredHostnamePriority = ConfigMethod.Administrator;
						break;

					case Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.DHCP_BOOTP:
						SetIoConfigDyn.PreferredHostnamePriority = ConfigMethod.DHCPv4_BOOTP;
						break;
					
					case Com.HP.HPXML.Mapper.UiElementMapper.UiHostNamePriority.DHCPV6:
						SetIoConfigDyn.PreferredHostnamePriority = ConfigMethod.DHCPv6;
						break;
				}
			}
		}

		public string DefaultHostName
		{	get { return _ioConfigDyn.DefaultHostname; }
		}

		public string HostNameDHCP_BOOTP
		{	get { return _ioConfigDyn.BOOTP_DHCPv4SuppliedHostname; }
		}

		public string DomainNameDHCP_BOOTP
		{	get { return _ioConfigDyn.BOOTP_DHCPv4SuppliedDomainName; }
		}

		public string DHCPv6HostName
		{	get { return _ioConfigDyn.DHCPv6SuppliedHostname; }
		}

		public string DHCPv6DomainName
		{	get { return _ioConfigDyn.DHCPv6SuppliedDomainName; }
		}

		/// <summary>
		/// Limits come from the capability object, which is loaded in both modes.
		/// </summary>
		public int HostNameStringLength
		{	get { return _ioConfigCap.DefaultHostNameStringLength; }
		}

		public int DomainNameStringLength
		{	get { return _ioConfigCap.Ipv4DomainNameStringLength; }
		}

		public int IPv6DomainNameStringLength
		{	get { return _ioConfigCap.Ipv6DomainNameStringLength; }
		}

		public int BonjourServiceNameStringlength
		{	get { return _ioConfigCap.BonjourServiceNameStringLength; }
		}
	}
}
