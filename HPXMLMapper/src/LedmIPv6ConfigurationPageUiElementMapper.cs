/*
 * Reports a device's IPv6 configuration for display. It reads the IoConfig Dyn and Cap trees once,
 * at construction, and answers each property from the stored fields. Host and domain names come
 * straight from the Dyn tree. Their config-by values are turned into display strings through a
 * string map loaded after the trees. The per-address list is rebuilt on every read, with each
 * device entry wrapped in a settings object that also gets the string map.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using DD = Com.HP.HPXML.DD;
using LEDMObjects = Com.HP.HPXML.DD.LEDMObjects;


namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// Read-only mapper for the IPv6 configuration page; set mode is rejected in the constructor.
	/// </summary>
	public class LedmIPv6ConfigurationPageUiElementMapper : LedmUiElementMapper, IPv6ConfigurationPageElementMapper
	{
	        private LEDMObjects.hpLedmIoConfigDyn _ioConfigDyn;
	        private LEDMObjects.hpLedmIoConfigCap _ioConfigCap;

		
		/// <summary>
		/// Shared with every LedmIpv6Settings wrapper, so address entries map their config-by
		/// values the same way the page's own properties do.
		/// </summary>
		NameValueCollection _ledmStringMap;

	        public LedmIPv6ConfigurationPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
	        {

	            if (set == true) //set is not supported
	            {
	                throw new InvalidOperationException("cannot set elements into IPv6ConfigurationPageElementMapper");
	            } 
	            else
	            {
	                ArrayList treeObjects = new ArrayList();
	                treeObjects.Add("hpLedmIoConfigDyn");
	                treeObjects.Add("hpLedmIoConfigCap");

	                // Both trees come from a single request; a tree absent from the result leaves
	                // its field null, and any getter reading it then throws.
	                Hashtable retHash = xmlObjManager.GetMultipleTreeObjects(treeObjects);
	                _ioConfigDyn = (LEDMObjects.hpLedmIoConfigDyn)retHash["hpLedmIoConfigDyn"];
	                _ioConfigCap = (LEDMObjects.hpLedmIoConfigCap)retHash["hpLedmIoConfigCap"];

	            }

		    // Loaded after the trees, so in set mode the constructor throws before reaching it.
		    _ledmStringMap = this.LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");		
		

	        }


		public bool IPv6Enabled
		{
			get
			{
				return _ioConfigDyn.Ipv6Enabled;
			}
		}

		public string DefaultHostName
		{
			get
			{
				return _ioConfigDyn.CurrentHostname;
			}
		}

		public string DefaultHostNameConfigBy
		{
			get
			{
				// The config-by enum is rendered with ToString and looked up in the string map,
				// giving the display text instead of the device's enum name.
				return this.GetMappedString (_ioConfigDyn.CurrentHostnameConfigByMethod.ToString (), _ledmStringMap);
			}
		}

		public bool DefaultDomainNameSupported
		{
			get
			{
				return _ioConfigDyn.Ipv6DomainNameSupported;
			}
		}

		public string DefaultDomainName
		{
			get
			{
				return _ioConfigDyn.Ipv6DomainName;
			}	
		}
		public string DefaultDomainNameConfigBy
		{
			get
			{
				return this.GetMappedString (_ioConfigDyn.Ipv6DomainNameConfigBy.ToString (), _ledmStringMap);
			}
		}

		public Ipv6Settings[] Ipv6Settings
		{
			get
			{
				// The IPv6 entry type depends on the data model version: 1.5.0 yields IPConfig1
				// wrapped by LedmIpv6Settings, 1.6 yields IPConfig2 wrapped by LedmIpv6Settings2.
				if (_ioConfigDyn.Version == LEDMObjects.LowEndDataModel.LEDMVersion.version_1_5_0)
				{
					Com.HP.HPXML.DD.IPConfig1[] ipv6ConfigList = _ioConfigDyn.GetIpv6IPConfigList();

					if (ipv6ConfigList != null)
					{
						// Both wrapper kinds are returned through the shared Ipv6Settings
						// interface array.
						Ipv6Settings[] ipv6ConfigArray = new LedmIpv6Settings[ipv6ConfigList.Length];
						// x is the next free slot, so the wrappers keep the device's entry order.
						int x = 0;

						foreach (Com.HP.HPXML.DD.IPConfig1 ipv6config in ipv6ConfigList)
						{
							ipv6ConfigArray[x] = new LedmIpv6Settings (ipv6config, _ledmStringMap);
							x++;
						}

						return ipv6ConfigArray;
					}
				} 
				else if (_ioConfigDyn.Version == LEDMObjects.LowEndDataModel.LEDMVersion.version_1_6)
				{
					Com.HP.HPXML.DD.IPConfig2[] ipv6ConfigList = _ioConfigDyn.GetIpv6IPConfigList2 ();

					if (ipv6ConfigList != null)
					{
						// The array is typed to the concrete wrapper and still returns as
						// Ipv6Settings[] through array covariance.
						LedmIpv6Settings2[] ipv6ConfigArray = new LedmIpv6Settings2[ipv6ConfigList.Length];
						int x = 0;

						foreach (Com.HP.HPXML.DD.IPConfig2 ipv6config in ipv6ConfigList)
						{
							ipv6ConfigArray[x] = new LedmIpv6Settings2 (ipv6config, _ledmStringMap);
							x++;
						}

						return ipv6ConfigArray;
					}
				}

				// Any other version, or a null list, gives null rather than an empty array.
				return null;
			}
		}

	}
}
