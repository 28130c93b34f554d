/*
 * Maps a device's IPv4 network configuration to the page's UI properties. Values are read from the
 * dynamic I/O config tree and the capability tree, and changes are written back through the same
 * dynamic object. In read mode both trees are fetched at construction. In set mode only the
 * capability tree is fetched, and SetIoConfigDyn creates the dynamic object the first time a
 * setter runs. WriteSettings sends that dynamic object, so it writes nothing while none exists.
 * Raw device strings are turned into display text through property-file maps loaded in the
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using DD = Com.HP.HPXML.DD;
using LEDMObjects = Com.HP.HPXML.DD.LEDMObjects;


namespace Com.HP.HPXML.Mapper
{

    public class LedmIPv4ConfigurationPageUiElementMapper : LedmUiElementMapper, IPv4ConfigurationPageElementMapper
    {
        private LEDMObjects.hpLedmIoConfigDyn _ioConfigDyn = null;
        private LEDMObjects.hpLedmIoConfigCap _ioConfigCap = null;

		/// <summary>
		/// These maps are loaded from property files in the constructor in either mode.
		/// _ledmStringMap turns raw values into display text, and _ledmIPConfigByEnumStringMap
		/// turns a config-method value into an enum member name.
		/// </summary>
		NameValueCollection _ledmStringMap;
		NameValueCollection _ledmEnumStringMap;
		NameValueCollection _ledmIPConfigByEnumStringMap;

		public LedmIPv4ConfigurationPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
		{
		    if (set)
		    {
				// Set mode skips the dynamic tree, so getters that read _ioConfigDyn see only what
				// setters have created.
				_ioConfigCap = (LEDMObjects.hpLedmIoConfigCap)xmlObjManager.GetTreeObject(typeof(LEDMObjects.hpLedmIoConfigCap));
		    } 
		    else
		    {
				ArrayList treeObjects = new ArrayList();
				treeObjects.Add("hpLedmIoConfigDyn");
				treeObjects.Add("hpLedmIoConfigCap");

				Hashtable retHash = xmlObjManager.GetMultipleTreeObjects(treeObjects);
				_ioConfigDyn = (LEDMObjects.hpLedmIoConfigDyn)retHash["hpLedmIoConfigDyn"];
				_ioConfigCap = (LEDMObjects.hpLedmIoConfigCap)retHash["hpLedmIoConfigCap"];

		    }

		    _ledmStringMap = this.LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");		
		    _ledmEnumStringMap = this.LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmEnumMap.properties");
		    _ledmIPConfigByEnumStringMap = this.LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmIPConfigByEnumMap.properties");

		}

		public void WriteSettings (XmlObjectManager.SetType setMethod)
		{
		    // Nothing is sent unless a dynamic object exists, either fetched in read mode or
		    // created by a setter.
		    if (_ioConfigDyn != null)
		    {
		       WriteSettings (_ioConfigDyn, setMethod);
		    }
		}

		private LEDMObjects.hpLedmIoConfigDyn SetIoConfigDyn
		{
		    get
		    {
				// Creates a fresh settable object once, and later setters reuse it, so several
				// changes accumulate into one write. In read mode the fetched tree is returned and
				// changed in place.
				if (_ioConfigDyn == null)
				{
					_ioConfigDyn = (LEDMObjects.hpLedmIoConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(LEDMObjects.hpLedmIoConfigDyn));
				}

		       return _ioConfigDyn;
		    }
		}


		/** PROPERTIES **/
		public bool IPv4Supported
		{
			get
			{
				return _ioConfigCap.Ipv4Supported;
			}
		}

		public bool IPv4Enabled
		{
		    get
		    {
			return this._ioConfigDyn.Ipv4Enabled;
		    }
		}

		public string IPConfigBy
		{
		    get
		    {
				// The raw method string is looked up in the string map to get the text shown on
				// the page.
				return this.GetMappedString(_ioConfigDyn.Ipv4IPConfigMethod, _ledmStringMap);
		    }
		}

		public string HostName
		{
		    get
		    {
			return _ioConfigDyn.CurrentHostname;		
		    }
		}

		public string HostNameConfigBy
		{
		    get
		    {
				return this.GetMappedString(_ioConfigDyn.CurrentHostnameConfigByMethod.ToString(), _ledmStringMap);
		    }
		}

		public string DomainName
		{
		    get
		    {
			return _ioConfigDyn.Ipv4DomainName;		
		    }
		}

		public string DomainNameConfigBy
		{
		    get
		    {
				// Only the first listed method is shown, and a null list yields null rather than a
				// mapped string.
				if (_ioConfigDyn.Ipv4DomainNameConfigMethods != null)
				{
					return this.GetMappedString (_ioConfigDyn.Ipv4DomainNameConfigMethods[0].ToString (), _ledmStringMap);
				}
				
				return null;

		    }
		}


		public string ManualDefaultGateway
		{
			get
			{
				return _ioConfigDyn.Ipv4DefaultGateway;
			}
			set
			{
				SetIoConfigDyn.Ipv4DefaultGateway = value;
			}		
		} 

		public string ManualWINSServer
		{
			get
			{
				return _ioConfigDyn.Ipv4WINSServer;
			}
			set
			{
				SetIoConfigDyn.Ipv4WINSServer = value;
			}		
		} 

		public string ManualIPAddress
		{
			get
			{
				return _ioConfigDyn.Ipv4Address;
			}
			set
			{
				SetIoConfigDyn.Ipv4Address = value;
			}		
		} 

		public string ManualSubnetMask
		{
			get
			{
				return _ioConfigDyn.Ipv4SubnetMask;
			}
			set
			{
				SetIoConfigDyn.Ipv4SubnetMask = value;
			}		
		} 

		public bool DHCPEnabled
		{
		    get
		    {
			return _ioConfigDyn.Dhcpv4Enabled;
		    }
		    set
		    {
			SetIoConfigDyn.Dhcpv4Enabled = value;
		    }
		}

		public bool BOOTPEnabled
		{
		    get
		    {
			return _ioConfigDyn.Ipv4BootpEnabled;
		    }
		    set
		    {
			SetIoConfigDyn.Ipv4BootpEnabled = value;
		    }
		}

		public bool AUTOIPEnabled
		{
		    get
		    {
			return _ioConfigDyn.Ipv4AutoIpEnabled;
		    }
		    set
		    {
			SetIoConfigDyn.Ipv4AutoIpEnabled = value;
		    }
		}	

		public UiElementMapper.UiIPConfigurationMethods IPConfMethod
		{
			get
			{
				// The comparison is exact and case-sensitive: only "MANUAL" maps to the manual
				// member, and every other value, including "notConfigured", is reported as AUTO.
				if (_ioConfigDyn.Ipv4IPConfigMethod.Equals ("MANUAL"))
				{
					return (UiElementMapper.UiIPConfigurationMethods)(this.GetEnumeration ("MANUAL", typeof(UiElementMapper.UiIPConfigurationMethods)));
				}

				return (UiElementMapper.UiIPConfigurationMethods)this.GetEnumeration ("AUTO", typeof(UiElementMapper.UiIPConfigurationMethods));	
			}
			set
			{
				// Only notConfigured and Manual are written; any other member falls through the
				// switch and leaves the stored method unchanged.
				switch (value)
				{
				case UiElementMapper.UiIPConfigurationMethods.notConfigured:
				        SetIoConfigDyn.Ipv4IPConfigMethod = "notConfigured";
					break;
				case UiElementMapper.UiIPConfigurationMethods.Manual:
				        SetIoConfigDyn.Ipv4IPConfigMethod = "MANUAL";
				        break;
				        
				}
			}		
		}


		public bool ManualSubnetMaskEnumSupported
		{
			get
			{
				// Constant true, so the list-based variant of the subnet mask is always offered.
				return true;
			}
		}
		public string ManualSubnetMaskEnum
		{
			get
			{
				// Shares storage with ManualSubnetMask, so setting either one changes the same
				// Ipv4SubnetMask field.
				return this.ManualSubnetMask;
			}
			set
			{
				this.ManualSubnetMask = value;
			}
		}
		public ArrayList ManualSubnetMaskEnumList
		{
			get
			{
				ArrayList returnList = new ArrayList ();

				returnList.Add (new EnumerationListItem ("255.0.0.0", "255.0.0.0", false));
				returnList.Add (new EnumerationListItem ("255.128.0.0", "255.128.0.0", false));
				returnList.Add (new EnumerationListItem ("255.192.0.0", "255.192.0.0", false));
				returnList.Add (new EnumerationListItem ("255.224.0.0", "255.224.0.0", false));
				returnList.Add (new EnumerationListItem ("255.240.0.0", "255.240.0.0", false));
				returnList.Add (new EnumerationListItem ("255.248.0.0", "255.248.0.0", false));
				returnList.Add (new EnumerationListItem ("255.252.0.0", "255.252.0.0", false));
				returnList.Add (new EnumerationListItem ("255.254.0.0", "255.254.0.0", false));
				returnList.Add (new EnumerationListItem ("255.255.0.0", "255.255.0.0", false));
				returnList.Add (new EnumerationListItem ("255.255.128.0", "255.255.128.0", false));
				returnList.Add (new EnumerationListItem ("255.255.192.0", "255.255.192.0", false));
				returnList.Add (new EnumerationListItem ("255.255.224.0", "255.255.224.0", false));
				returnList.Add (new EnumerationListItem ("255.255.240.0", "255.255.240.0", false));
				returnList.Add (new EnumerationListItem ("255.255.248.0", "255.255.248.0", false));
				returnList.Add (new EnumerationListItem ("255.255.252.0", "255.255.252.0", false));
				returnList.Add (new EnumerationListItem ("255.255.254.0", "255.255.254.0", false));
				returnList.Add (new EnumerationListItem ("255.255.255.0", "255.255.255.0", false));
				returnList.Add (new EnumerationListItem ("255.255.255.128", "255.255.255.128", false));
				returnList.Add (new EnumerationListItem ("255.255.255.192", "255.255.255.192", false));
				returnList.Add (new EnumerationListItem ("255.255.255.224", "255.255.255.224", false));
				returnList.Add (new EnumerationListItem ("255.255.255.240", "255.255.255.240", false));
				returnList.Add (new EnumerationListItem ("255.255.255.248", "255.255.255.248", false));
				returnList.Add (new EnumerationListItem ("255.255.255.252", "255.255.255.252", false));
				returnList.Add (new EnumerationListItem ("255.255.255.254", "255.255.255.254", false));

				return returnList;
			}		
		}

		public UiElementMapper.UiIPConfigurationMethods WINSServerConfigBy
		{
			get
			{
				// An absent method list reports DEVICE_DEFAULT. Otherwise the first method is
				// mapped to a member name through _ledmIPConfigByEnumStringMap and converted to
				// the enum.
				if (_ioConfigDyn.Ipv4WINSServerConfigMethods == null)
				{
					return UiElementMapper.UiIPConfigurationMethods.DEVICE_DEFAULT;
				}

				string getterValue = this.GetMappedString (_ioConfigDyn.Ipv4WINSServerConfigMethods[0].ToString(), _ledmIPConfigByEnumStringMap);
				return (UiElementMapper.UiIPConfigurationMethods)this.GetEnumeration (getterValue, typeof(UiElementMapper.UiIPConfigurationMethods));
			}

		}
    }
}
