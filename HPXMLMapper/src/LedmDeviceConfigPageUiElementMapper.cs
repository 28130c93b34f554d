/*
 * Answers a configuration report's questions from a fixed set of device data trees and text
 * tables, all gathered in the constructor. Construction runs in a set order: it refuses a settable
 * instance, fetches every tree in a single call, loads the text tables, adds the fax report tables
 * only when fax is reported, and finally derives three tray flags from the media-handling
 * capability tree. After that, no other member calls the object manager or LoadStringMap, and each
 * getter reads the shared fields. A getter usually pairs a current value from a Dyn tree with a
 * support flag or option list from its Cap partner. Device values become display text through
 * GetMappedString for single values and GetMappedEnumerationList for option lists, while counters,
 * flags and identity strings pass through unchanged.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.DD.DDFax;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// Read-only mapper for a device configuration report. It pulls the product, usage, network,
	/// print, media, media-handling and fax trees from the object manager once, at construction.
	/// Its properties then turn raw values into display strings through the loaded text tables.
	/// Features this device data does not cover report false, 0 or null.
	/// </summary>
	public class LedmDeviceConfigPageUiElementMapper : LedmUiElementMapper, DeviceConfigPageElementMapper
	{
		/// <summary>
		/// The fourteen tree fields come in Dyn and Cap pairs, one pair per area. Here the Cap side
		/// supplies most support flags and option lists and the Dyn side the current values, but
		/// several Dyn trees also carry their own Supported flags, which some getters use instead.
		/// Every field is set once in the constructor and never reassigned.
		/// </summary>
		private hpLedmProductConfigDyn _productConfigDyn;
		private hpLedmProductConfigCap _productConfigCap;
		private hpLedmProductUsageDyn _productUsageDyn;
		private hpLedmProductUsageCap _productUsageCap;
		/// <summary>
		/// The IO pair serves the network section: hardware address, host name, IP addresses and
		/// statuses, and the connection timeout, whose value and flag both come from the Dyn tree.
		/// </summary>
		private hpLedmIoConfigDyn _ioConfigDyn;
		private hpLedmIoConfigCap _ioConfigCap;
		private hpLedmPrintConfigDyn _printConfigDyn;
		private hpLedmPrintConfigCap _printConfigCap;
		/// <summary>
		/// The media Dyn tree gives the default paper size and type, and the print mode setting for
		/// each named media type.
		/// </summary>
		private hpLedmMediaDyn _mediaDyn;
		private hpLedmMediaCap _mediaCap;
		/// <summary>
		/// The media-handling Cap tree is read once, by DetermineSupportedTrays. The Dyn tree
		/// serves the per-tray size and type, and the paper-out time and action.
		/// </summary>
		private hpLedmMediaHandlingDyn _mediaHandlingDyn;
		private hpLedmMediaHandlingCap _mediaHandlingCap;
		/// <summary>
		/// The fax pair may be null after construction, and its two Supported flags decide whether
		/// the fax report tables are loaded.
		/// </summary>
		private hpLedmFaxConfigDyn _faxConfigDyn;
		private hpLedmFaxConfigCap _faxConfigCap;
		/// <summary>
		/// These tables turn device values into display strings. _ledmStringMap is the general
		/// table used by most mapped getters, _ledmStringMap_PrintModes serves only the media-type
		/// getters, and _ledmStringMap_PaperTypes serves only DefaultPaperType.
		/// </summary>
		private NameValueCollection _ledmStringMap, _ledmStringMap_Courier, _ledmStringMap_REt,
			_ledmStringMap_PrintModes, _ledmStringMap_PaperTypes;
		private NameValueCollection _ledmStringMap_FaxConfirmReport, _ledmStringMap_FaxErrorReport;
		/// <summary>
		/// Holds the capability's input tray names exactly as returned. It is filled by
		/// DetermineSupportedTrays and iterated there.
		/// </summary>
		private String[] _trayNames;
		/// <summary>
		/// Report-numbered tray flags. They are false until DetermineSupportedTrays runs and fixed
		/// afterwards. TrayNSizeSupported and TrayNTypeSupported both return the same flag, and the
		/// size and type getters return null when it is false.
		/// </summary>
		private bool _tray1Supported, _tray2Supported, _tray3Supported;
		/// <summary>
		/// The steps run in a fixed order: the base constructor receives the manager first,
		/// followed by the set check, the single tree fetch, the table loads, the conditional fax
		/// tables and the tray scan. The set argument has no other effect, so only false yields an
		/// instance.
		/// </summary>
		public LedmDeviceConfigPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
			: base(xmlObjManager)
		{
			// This mapper only reads. Asking for a settable instance fails at once, before any
			// tree is fetched.
			if(set)
			{
				throw new InvalidOperationException("cannot set elements into DeviceConfigPageElementMapper");
			}

			// The names in this list double as the keys for the hashtable lookups below. Adding a
			// tree means adding its name here, a field, and a lookup with the same spelling. Since
			// a Hashtable indexer returns null for a missing key, a spelling mismatch leaves the
			// field null.
			ArrayList xmlObjNames = new ArrayList();
			xmlObjNames.Add("hpLedmProductConfigDyn");
			xmlObjNames.Add("hpLedmProductConfigCap");
			xmlObjNames.Add("hpLedmProductUsageDyn");
			xmlObjNames.Add("hpLedmProductUsageCap");
			xmlObjNames.Add("hpLedmIoConfigDyn");
			xmlObjNames.Add("hpLedmIoConfigCap");
			xmlObjNames.Add("hpLedmPrintConfigDyn");
			xmlObjNames.Add("hpLedmPrintConfigCap");
			xmlObjNames.Add("hpLedmMediaDyn");
			xmlObjNames.Add("hpLedmMediaCap");
			xmlObjNames.Add("hpLedmMediaHandlingDyn");
			xmlObjNames.Add("hpLedmMediaHandlingCap");
			xmlObjNames.Add("hpLedmFaxConfigDyn");
			xmlObjNames.Add("hpLedmFaxConfigCap");
			// All fourteen trees are fetched in one call and looked up by the same names that were
			// requested. A name missing from the table leaves its field null. Only the fax pair is
			// null-checked before use. Every other property dereferences its tree directly.
			Hashtable hashTable = xmlObjManager.GetMultipleTreeObjects(xmlObjNames);
			// Each lookup is an explicit cast. A null entry becomes a null field, while an entry
			// of another type throws InvalidCastException and construction fails.
			_productConfigDyn = (hpLedmProductConfigDyn)hashTable["hpLedmProductConfigDyn"];
			_productConfigCap = (hpLedmProductConfigCap)hashTable["hpLedmProductConfigCap"];
			_productUsageDyn = (hpLedmProductUsageDyn)hashTable["hpLedmProductUsageDyn"];
			_productUsageCap = (hpLedmProductUsageCap)hashTable["hpLedmProductUsageCap"];
			_ioConfigDyn = (hpLedmIoConfigDyn)hashTable["hpLedmIoConfigDyn"];
			_ioConfigCap = (hpLedmIoConfigCap)hashTable["hpLedmIoConfigCap"];
			_printConfigDyn = (hpLedmPrintConfigDyn)hashTable["hpLedmPrintConfigDyn"];
			_printConfigCap = (hpLedmPrintConfigCap)hashTable["hpLedmPrintConfigCap"];
			_mediaDyn = (hpLedmMediaDyn)hashTable["hpLedmMediaDyn"];
			_mediaCap = (hpLedmMediaCap)hashTable["hpLedmMediaCap"];
			_mediaHandlingDyn = (hpLedmMediaHandlingDyn)hashTable["hpLedmMediaHandlingDyn"];
			_mediaHandlingCap = (hpLedmMediaHandlingCap)hashTable["hpLedmMediaHandlingCap"];
			_faxConfigDyn = (hpLedmFaxConfigDyn)hashTable["hpLedmFaxConfigDyn"];
			_faxConfigCap = (hpLedmFaxConfigCap)hashTable["hpLedmFaxConfigCap"];

			// LoadStringMap receives a resource group and a resource name, and each result is
			// stored as returned. These five tables load before the fax check, whatever the fax
			// data says, and each getter picks its table by field.
			_ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");	
			_ledmStringMap_Courier = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_courier.properties");	
			_ledmStringMap_REt = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_ret.properties");
			_ledmStringMap_PrintModes = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_ExtendedPrintModes.properties");
			_ledmStringMap_PaperTypes = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_PaperTypes.properties");

			// The fax report tables load only when both fax trees exist and report support.
			// Otherwise the two fax-report maps stay null, and FaxConfirmationReport,
			// FaxErrorReport and their Support lists receive a null table.
			if(_faxConfigDyn != null && _faxConfigDyn.Supported && _faxConfigCap != null && _faxConfigCap.Supported)
			{
				_ledmStringMap_FaxConfirmReport = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_FaxConfirmReport.properties");
				_ledmStringMap_FaxErrorReport = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_FaxErrorReport.properties");
			}

			// This must run after the media-handling capability tree is assigned, because it reads
			// the input tray names from it.
			DetermineSupportedTrays();
		}

		/// <summary>
		/// Sets the three tray flags from the capability's input tray names. The report numbers
		/// trays one higher than the device bins: MainTray becomes report tray 1, Tray1 becomes
		/// tray 2, and Tray2 becomes tray 3. Names that match none of the three are ignored. An
		/// empty name list leaves all three flags false.
		/// </summary>
		private void DetermineSupportedTrays()
		{
			// The returned array is iterated directly, so it must not be null, because foreach
			// over a null array throws NullReferenceException.
			_trayNames = _mediaHandlingCap.GetInputTrayNames();
			foreach(String s in _trayNames)
			{
				// String.Equals here is ordinal and case-sensitive, and an enum member's ToString
				// gives its member name. For example, names {"MainTray", "Tray2", "MainTray"} set
				// _tray1Supported and _tray3Supported and leave _tray2Supported false, and the
				// duplicate only sets the same flag again. A null element throws on Equals.
				if(s.Equals(InputBin.MainTray.ToString()))
					_tray1Supported = true;
				else if(s.Equals(InputBin.Tray1.ToString()))
					_tray2Supported = true;
				else if(s.Equals(InputBin.Tray2.ToString()))
					_tray3Supported = true;
			}
		}

		#region DeviceConfigPageElementMapper Members

		#region Device Information

		/// <summary>
		/// Identity strings in this region pass through from the product Dyn tree unchanged, so a
		/// null in the tree reaches the caller as null.
		/// </summary>
		public String ProductName
		{
			get 
			{
				return _productConfigDyn.MakeAndModel;
			}
		}

		public String FormatterNumber
		{
			get 
			{
				return _productConfigDyn.FormatterNumber;
			}
		}

		public String ProductSerialNumber
		{
			get 
			{
				return _productConfigDyn.SerialNumber;
			}
		}

		public String ServiceId
		{
			get 
			{
				return _productConfigDyn.ServiceId;
			}
		}

		public String FirmwareDatecode
		{
			get 
			{
				return _productConfigDyn.FWVersionDate;
			}
		}

		public String TelecomVersion
		{
			get 
			{
				// Only the capability's Supported flag is tested here, not the dynamic one.
				// _faxConfigCap is dereferenced whenever _faxConfigDyn is non-null.
				if(_faxConfigDyn != null && _faxConfigCap.Supported)
					return _faxConfigDyn.SystemTelecomVersion;
				// Reached when there is no fax Dyn tree or the fax capability reports no support.
				return null;
			}
		}

		/// <summary>
		/// Both ADF flags are constant false. The ADF page counters further down still read the
		/// usage tree.
		/// </summary>
		public bool AdfSupported
		{
			get 
			{
				return false;
			}
		}

		public bool AdfInstalled
		{
			get 
			{
				return false;
			}
		}

		public bool ColorSupported
		{
			get 
			{
				return _productConfigCap.ColorPrintingSupported;
			}
		}

		/// <summary>
		/// Reports the capability flag, so the result matches ColorSupported.
		/// </summary>
		public bool ColorEnabled
		{
			get 
			{
				return _productConfigCap.ColorPrintingSupported;
			}
		}

		public bool MaxMonoPrintResolutionSupported
		{
			get 
			{
				// The resolution getters beside these flags do not test them, so
				// MaxMonoPrintResolution maps MaxMonoPrintQuality whether or not support is
				// reported. Callers pair the flag with the value.
				return _productConfigCap.MaxMonoPrintQualitySupported;
			}
		}

		public String MaxMonoPrintResolution
		{
			get 
			{
				// GetMappedString turns a device value into display text through the given table.
				// Every mapped property below follows this pattern.
				return GetMappedString(_productConfigCap.MaxMonoPrintQuality, _ledmStringMap);
			}
		}

		public bool MaxColorPrintResolutionSupported
		{
			get 
			{
				return _productConfigCap.MaxColorPrintQualitySupported;
			}
		}

		public String MaxColorPrintResolution
		{
			get 
			{
				return GetMappedString(_productConfigCap.MaxColorPrintQuality, _ledmStringMap);
			}
		}

		#endregion

		#region System Identification

		public String ControllerNumber
		{
			get 
			{
				return _productConfigDyn.ControllerNumber;
			}
		}

		public String DeviceDescription
		{
			get 
			{
				return _productConfigDyn.FriendlyName;
			}
		}

		public String DeviceLanguage
		{
			get 
			{
				// The current language is translated through the general table, and
				// DeviceLanguageSupport lists the Cap tree's options through the same table.
				return GetMappedString(_productConfigDyn.Language, _ledmStringMap);
			}
		}

		public ArrayList DeviceLanguageSupport
		{
			get
			{
				// The third argument is passed as true here and for most other lists. The PCL5
				// symbol set list passes false.
				return GetMappedEnumerationList(_productConfigCap.LanguageSupport, _ledmStringMap, true);
			}
		}

		public String AssetNumber
		{
			get 
			{
				return _productConfigDyn.AssetNumber;
			}
		}

		public String CompanyName
		{
			get 
			{
				return _productConfigDyn.CompanyName;
			}
		}

		public String ContactPerson
		{
			get 
			{
				return _productConfigDyn.ContactPerson;
			}
		}

		public bool PasswordSet
		{
			get 
			{
				// The state comes from the Dyn tree and the support flag from the Cap tree. The
				// same split holds for ShowIpOnCp, ManualFeed, Duplex, RestrictColor and the
				// print-option flags such as AutoContinue, WideA4, Economode and FastFirstPageOut.
				return _productConfigDyn.PasswordSetModeEnabled;
			}
		}

		public bool PasswordSetSupported
		{
			get 
			{
				return _productConfigCap.PasswordSetModeSupported;
			}
		}

		#endregion
	
		#region IP Settings

		public String HardwareAddress
		{
			get 
			{
				// Hardware address and default host name are raw strings. Unlike the IP addresses,
				// they do not depend on the address-table version.
				return _ioConfigDyn.HardwareAddress;
			}
		}

		public String DefaultHostName
		{
			get 
			{
				return _ioConfigDyn.DefaultHostname;
			}
		}
	
		/// <summary>
		/// The branch is chosen by the IO tree's address-table version. Any other version returns
		/// null. The first IPv4 entry that has a config list decides the result: the loop returns
		/// its first element's address. An entry with an empty config list is skipped, and the
		/// search moves on to the next entry.
		/// </summary>
		public String IpAddress
		{
			get 
			{
				// Each version branch reads only its own list: IpVersionSupport2 with IPConfig2
				// elements for version 2, and IpVersionSupport with IPConfig1 elements for version
				// 1. The differing element types give each branch its own loop.
				if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion2)
				{
					if (_ioConfigDyn.IpVersionSupport2 != null)
					{
						foreach (IPVersionConfig2 conf in _ioConfigDyn.IpVersionSupport2)
						{
							if (conf.IPVersionSupport == IPVersionSupport.IPV4 && conf.IPConfig != null)
							{
								IPConfig2[] ipConfigs = conf.IPConfig;
								// The for loop returns on its first pass, so with configs [A, B]
								// the result is A and B is never read.
								for(int i=0; i<ipConfigs.Length; i++)
								{
									IPConfig2 confTmp = ipConfigs[i];
									return confTmp.IPAddress.ToString();
								}
							}
						}
					}
				}
				else if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion1)
				{
					if (_ioConfigDyn.IpVersionSupport != null)
					{
						foreach (IPVersionConfig1 conf in _ioConfigDyn.IpVersionSupport)
						{
							if (conf.IPVersionSupport == IPVersionSupport.IPV4 && conf.IPConfig != null)
							{
								IPConfig1[] ipConfigs = conf.IPConfig;
								for(int i=0; i<ipConfigs.Length; i++)
								{
									IPConfig1 confTmp = ipConfigs[i];
									return confTmp.IPAddress.ToString();
								}
							}
						}
					}
				}
				// Null results from an unrecognized Version, a null list, no IPv4 entry, or IPv4
				// entries whose config arrays are all null or empty.
				return null;
			}
		}

		/// <summary>
		/// Same lookup as IpAddress, but for the first IPv6 entry. Again, an empty config list
		/// falls through to the next entry.
		/// </summary>
		public String Ipv6Address
		{
			get 
			{
				if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion2)
				{
					if (_ioConfigDyn.IpVersionSupport2 != null)
					{
						foreach (IPVersionConfig2 conf in _ioConfigDyn.IpVersionSupport2)
						{
							if (conf.IPVersionSupport == IPVersionSupport.IPV6 && conf.IPConfig != null)
							{
								IPConfig2[] ipConfigs = conf.IPConfig;
								for(int i=0; i<ipConfigs.Length; i++)
								{
									IPConfig2 confTmp = ipConfigs[i];
									return confTmp.IPAddress.ToString();
								}
							}
						}
					}
				}
				else if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion1)
				{
					if (_ioConfigDyn.IpVersionSupport != null)
					{
						foreach (IPVersionConfig1 conf in _ioConfigDyn.IpVersionSupport)
						{
							if (conf.IPVersionSupport == IPVersionSupport.IPV6 && conf.IPConfig != null)
							{
								IPConfig1[] ipConfigs = conf.IPConfig;
								for(int i=0; i<ipConfigs.Length; i++)
								{
									IPConfig1 confTmp = ipConfigs[i];
									return confTmp.IPAddress.ToString();
								}
							}
						}
					}
				}
				// Null follows the same cases as IpAddress, with IPv6 in place of IPv4.
				return null;
			}
		}

		/// <summary>
		/// Returns the first IPv4 entry's network status, mapped, but only where a status is
		/// specified. Unlike the address getters, this one does not null-check the entry list.
		/// </summary>
		public virtual String Ipv4Status
		{
			get 
			{
				// The entry that supplies the status can differ from the one that supplied
				// IpAddress. The address search needs a non-null config array, while the status
				// search needs NetworkStatusSpecified, and an IPv4 entry without a specified
				// status is passed over. The getter is virtual, so a subclass may replace it.
				if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion2)
				{
					foreach (IPVersionConfig2 conf in _ioConfigDyn.IpVersionSupport2)
					{
						if (conf.IPVersionSupport == IPVersionSupport.IPV4 && conf.NetworkStatusSpecified)
						{
							// The status's ToString text is the lookup key in the general table.
							return GetMappedString(conf.NetworkStatus.ToString(), _ledmStringMap);
						}
					}
				}
				else if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion1)
				{
					foreach (IPVersionConfig1 conf in _ioConfigDyn.IpVersionSupport)
					{
						if (conf.IPVersionSupport == IPVersionSupport.IPV4 && conf.NetworkStatusSpecified)
						{
							return GetMappedString(conf.NetworkStatus.ToString(), _ledmStringMap);
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// The IPv6 counterpart of Ipv4Status, and it also leaves the entry list unchecked.
		/// </summary>
		public String Ipv6Status
		{
			get
			{
				if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion2)
				{
					foreach (IPVersionConfig2 conf in _ioConfigDyn.IpVersionSupport2)
					{
						if (conf.IPVersionSupport == IPVersionSupport.IPV6 && conf.NetworkStatusSpecified)
						{
							return GetMappedString(conf.NetworkStatus.ToString(), _ledmStringMap);
						}
					}
				}
				else if(_ioConfigDyn.Version == LowEndDataModel.LEDMVersion.IpAddressTableVersion1)
				{
					foreach (IPVersionConfig1 conf in _ioConfigDyn.IpVersionSupport)
					{
						if (conf.IPVersionSupport == IPVersionSupport.IPV6 && conf.NetworkStatusSpecified)
						{
							return GetMappedString(conf.NetworkStatus.ToString(), _ledmStringMap);
						}
					}
				}
				return null;
			}
		}

		public ArrayList Ipv4StatusSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public ArrayList Ipv6StatusSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool ShowIpOnCpSupported
		{
			get 
			{
				// ShowIpOnCpSupported reads the Cap flag and ShowIpOnCp the Dyn flag, and neither
				// checks the other.
				return _productConfigCap.ShowIPOnCPSupported;
			}
		}

		public bool ShowIpOnCp
		{
			get 
			{
				return _productConfigDyn.ShowIPOnCPEnabled;
			}
		}

		#endregion

		#region System Data

		public String TotalMemory
		{
			get 
			{
				// The memory figures are the tree's strings as given, with no parsing or mapping.
				return _productConfigDyn.TotalMemory;
			}
		}

		public String AvailableMemory
		{
			get 
			{
				return _productConfigDyn.AvailableMemory;
			}
		}

		/// <summary>
		/// Each personality check is a key lookup in the capability's personality table. Keys are
		/// compared exactly as written, including case.
		/// </summary>
		public bool PclSupported
		{
			get 
			{
				Hashtable personalities = _productConfigCap.PersonalitySupport;
				// Only the key's presence counts. The value stored under it is never read, so a
				// key mapped to null still reports support. PersonalitySupport is read again from
				// the Cap tree on each call.
				if (personalities.ContainsKey("PCL5"))
					return true;
				else
					return false; 
			}
		}

		public bool Pcl5cSupported
		{
			get 
			{
				Hashtable personalities = _productConfigCap.PersonalitySupport;
				// PCL5, PCL5c and PCL5e are separate keys, so a table holding only "PCL5e" gives
				// Pcl5eSupported true and PclSupported false.
				if (personalities.ContainsKey("PCL5c"))
					return true;
				else
					return false; 
			}
		}

		public bool Pcl5eSupported
		{
			get 
			{
				Hashtable personalities = _productConfigCap.PersonalitySupport;
				if (personalities.ContainsKey("PCL5e"))
					return true;
				else
					return false; 
			}
		}

		public bool PclXlSupported
		{
			get 
			{
				Hashtable personalities = _productConfigCap.PersonalitySupport;
				// Tests the "PCLXL" key, independent of the PCL5 keys.
				if (personalities.ContainsKey("PCLXL"))
					return true;
				else
					return false; 
			}
		}

		public bool PsSupported
		{
			get 
			{
				Hashtable personalities = _productConfigCap.PersonalitySupport;
				// The last two checks use MIME-type keys, "application/postscript" and
				// "application/pdf", rather than short names.
				if (personalities.ContainsKey("application/postscript"))
					return true;
				else
					return false; 
			}
		}

		public bool PdfSupported
		{
			get 
			{
				Hashtable personalities = _productConfigCap.PersonalitySupport;
				if (personalities.ContainsKey("application/pdf"))
					return true;
				else
					return false; 
			}
		}

		/// <summary>
		/// Derived from the maximum of the memory storage sides range, and the string must parse as
		/// an int. With a max of 2 or more, DIMM 1 counts as enabled. Missing range or key gives
		/// false.
		/// </summary>
		public bool DIMM1Enabled
		{
			get
			{
				if (_productConfigCap.MemoryStorageSidesRange != null && _productConfigCap.MemoryStorageSidesRange.ContainsKey("max"))
				{
					// The cast requires a string under "max", and any other type throws
					// InvalidCastException. Int32.Parse throws FormatException for text such as
					// "two" and ArgumentNullException for null.
					String rangeMax = (String) _productConfigCap.MemoryStorageSidesRange["max"];
					int numSides = Int32.Parse(rangeMax);

					// Worked values: a max of "1" gives false, and "2" or "3" gives true.
					if (numSides >= 2)
						return true;
				}
				
				return false;
			}
		}

		/// <summary>
		/// DIMM 2 counts as enabled at a max of 4 or more sides. For example, a max of "3" enables
		/// DIMM 1 but not DIMM 2.
		/// </summary>
		public bool DIMM2Enabled
		{
			get
			{
				if (_productConfigCap.MemoryStorageSidesRange != null && _productConfigCap.MemoryStorageSidesRange.ContainsKey("max"))
				{
					String rangeMax = (String) _productConfigCap.MemoryStorageSidesRange["max"];
					int numSides = Int32.Parse(rangeMax);

					// The same parse rules apply: "4" gives true and "3" gives false. A max of 4
					// or more therefore makes both DIMM flags true.
					if (numSides >= 4)
						return true;
				}
				
				return false;
			}
		}


		/// <summary>
		/// DIMMs and sides are numbered from 1 here. Side 1 exists when NumSides &gt; 0, and side 2
		/// when NumSides &gt; 1. The size is the maximum capacity re-printed as an int, which drops
		/// leading zeros or a plus sign. A non-numeric value throws. The capacity units are read
		/// but left out of the display.
		/// </summary>
		public String DIMM1_Side1Size
		{
			get 
			{
				// NumberOfDimms gates every DIMM getter. With zero DIMMs, all four return null
				// without calling DimmInfo.
				if (_productConfigDyn.NumberOfDimms > 0)
				{
					int idDimm1 = 1;
					
					if (_productConfigDyn.DimmInfo(idDimm1).NumSides > 0)
					{
						int idSide1 = 1;
						
						// Int32.Parse with its default style accepts surrounding white space and a
						// leading sign, so a max capacity of " 0512 " becomes 512 and is displayed
						// as "512".
						int dimmSide1CapMax = Int32.Parse(_productConfigDyn.DimmInfo(idDimm1).MaxCapacity(idSide1));
						String dimmSide1CapUnits = _productConfigDyn.DimmInfo(idDimm1).CapacityUnits(idSide1);
						
						StringBuilder display = new StringBuilder(dimmSide1CapMax.ToString());
						
						return display.ToString();
					}
				}
				return null;
			}
		}

		public String DIMM1_Side1Type
		{
			get 
			{
				if (_productConfigDyn.NumberOfDimms > 0)
				{
					int idDimm1 = 1;
					
					if (_productConfigDyn.DimmInfo(idDimm1).NumSides > 0)
					{
						int idSide1 = 1;
				
						// The type needs only NumSides, not a numeric capacity, so DIMM1_Side1Type
						// can return text while DIMM1_Side1Size throws on a non-numeric capacity.
						String dimmSide1Type = _productConfigDyn.DimmInfo(idDimm1).StorageType(idSide1);
						return GetMappedString(dimmSide1Type, _ledmStringMap);				
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Needs NumSides of at least 2 for side 2. The format follows DIMM1_Side1Size: the int
		/// only, without units.
		/// </summary>
		public String DIMM1_Side2Size
		{
			get 
			{
				if (_productConfigDyn.NumberOfDimms > 0)
				{
					int idDimm1 = 1;
					
					if (_productConfigDyn.DimmInfo(idDimm1).NumSides > 1)
					{
						int idSide2 = 2;
						
						// Side 2 is index 2. With NumSides of 1, both side 2 getters return null
						// while the side 1 getters still answer.
						int dimmSide2CapMax = Int32.Parse(_productConfigDyn.DimmInfo(idDimm1).MaxCapacity(idSide2));
						String dimmSide2CapUnits = _productConfigDyn.DimmInfo(idDimm1).CapacityUnits(idSide2);
						
						StringBuilder display = new StringBuilder(dimmSide2CapMax.ToString());
						
						return display.ToString();
					}
				}				
				return null;
			}
		}

		public String DIMM1_Side2Type
		{
			get 
			{
				if (_productConfigDyn.NumberOfDimms > 0)
				{
					int idDimm1 = 1;
					
					if (_productConfigDyn.DimmInfo(idDimm1).NumSides > 1)
					{
						int idSide2 = 2;
						
						String dimmSide2Type = _productConfigDyn.DimmInfo(idDimm1).StorageType(idSide2);
						return GetMappedString(dimmSide2Type, _ledmStringMap);
					}
				}
				
				return null;
			}
		}

		public ArrayList DIMM1_TypeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		#endregion
	
		#region Usage

		public int TotalPagesPrinted
		{
			get 
			{
				// Each counter returns the usage Dyn tree's int as given, and each support flag in
				// this region also comes from the usage Dyn tree, not a Cap tree.
				return _productUsageDyn.PrinterTotalImpressions;
			}
		}

		public bool TotalPagesPrintedSupported
		{
			get 
			{
				// Reported as supported without consulting the device, unlike the other counters.
				return true;
			}
		}

		public int TotalColorPagesPrinted
		{
			get 
			{
				return _productUsageDyn.PrinterColorImpressions;
			}
		}

		public bool TotalColorPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterColorImpressionsSupported;
			}
		}

		public int TotalMonoPagesPrinted
		{
			get 
			{
				return _productUsageDyn.PrinterMonochromeImpressions;
			}
		}

		public bool TotalMonoPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterMonochromeImpressionsSupported;
			}
		}

		public int TotalDuplexPagesPrinted
		{
			get 
			{
				return _productUsageDyn.PrinterDuplexSheets;
			}
		}

		public bool TotalDuplexPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterDuplexSheetsSupported;
			}
		}

		public int TotalPagesMispicked
		{
			get 
			{
				return _productUsageDyn.PrinterMispickEvents;
			}
		}

		public bool TotalPagesMispickedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterMispickEventsSupported;
			}
		}

		public int TotalPagesJammed
		{
			get 
			{
				return _productUsageDyn.PrinterJamEvents;
			}
		}

		public bool TotalPagesJammedSupported
		{
			get 
			{
				// The jam count's supported flag comes from the draft-impressions flag, not a jam
				// flag.
				return _productUsageDyn.PrintDraftImpressionsSupported;
			}
		}

		public int TotalPagesEconomode
		{
			get 
			{
				// The economode count is the draft-impressions total, yet
				// TotalPagesEconomodeSupported is always false.
				return _productUsageDyn.PrintDraftImpressions;
			}
		}

		public bool TotalPagesEconomodeSupported
		{
			get 
			{
				return false;
			}
		}

		public int TotalPCL6PagesPrinted
		{
			get 
			{
				// The PCL6, PS and PCL counters each pair a count with its own Supported flag from
				// the same usage tree.
				return _productUsageDyn.PrinterPcl6TotalImpressions;
			}
		}

		public bool TotalPCL6PagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterPcl6TotalImpressionsSupported;
			}
		}

		public int TotalPSPagesPrinted
		{
			get 
			{
				return _productUsageDyn.PrinterPsTotalImpressions;
			}
		}

		public bool TotalPSPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterPsTotalImpressionsSupported;
			}
		}

		public int TotalPCLPagesPrinted
		{
			get 
			{
				return _productUsageDyn.PrinterPclTotalImpressions;
			}
		}

		public bool TotalPCLPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.PrinterPclTotalImpressionsSupported;
			}
		}

		/// <summary>
		/// From here through PictBridgeConnectionsSupported, every photo, media-card and PictBridge
		/// counter is a constant 0 and every flag is false. None of them reads the usage tree.
		/// </summary>
		public int PhotoColorPagesPrinted
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoColorPagesPrintedSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoMonoPagesPrinted
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoMonoPagesPrintedSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoCompactFlashInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoCompactFlashInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoMemoryStickInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoMemoryStickInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoMemoryStickProInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoMemoryStickProInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoSmartMediaInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoSmartMediaInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoSecureDigitalInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoSecureDigitalInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoMMCInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoMMCInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoXDInsertCount
		{
			get 
			{
				return 0;
			}
		}

		public bool PhotoXDInsertCountSupported
		{
			get 
			{
				return false;
			}
		}

		public int PictBridgePagesPrinted
		{
			get 
			{
				return 0;
			}
		}

		public bool PictBridgePagesPrintedSupported
		{
			get 
			{
				return false;
			}
		}

		public int PictBridgeConnections
		{
			get 
			{
				return 0;
			}
		}

		public bool PictBridgeConnectionsSupported
		{
			get 
			{
				return false;
			}
		}

		public int CopyFlatbedPagesScanned
		{
			get 
			{
				// The copy counters read the usage tree even though CopySupported and CopyEnabled
				// in the Copy region are constant false.
				return _productUsageDyn.CopyApplicationFlatbedImages;
			}
		}

		public bool CopyFlatbedPagesScannedSupported
		{
			get 
			{
				return _productUsageDyn.CopyApplicationFlatbedImagesSupported;
			}
		}

		public int CopyADFPagesScanned
		{
			get 
			{
				return _productUsageDyn.CopyApplicationAdfImages;
			}
		}

		public bool CopyADFPagesScannedSupported
		{
			get 
			{
				return _productUsageDyn.CopyApplicationAdfImagesSupported;
			}
		}

		public int CopyMonoPagesPrinted
		{
			get 
			{
				return _productUsageDyn.CopyApplicationMonoImages;
			}
		}

		public bool CopyMonoPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.CopyApplicationMonoImagesSupported;
			}
		}

		public int CopyColorPagesPrinted
		{
			get 
			{
				return _productUsageDyn.CopyApplicationColorImages;
			}
		}

		public bool CopyColorPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.CopyApplicationColorImagesSupported;
			}
		}

		public int ScanADFPagesToHost 
		{
			get 
			{
				// The scan-to-host getters read the ScanApplication counters, each with its own
				// flag, as distinct from the ScanEngine counters further down.
				return _productUsageDyn.ScanApplicationAdfImages;
			}
		}

		public bool ScanADFPagesToHostSupported
		{
			get 
			{
				return _productUsageDyn.ScanApplicationAdfImagesSupported;
			}
		}

		public int ScanFlatbedPagesToHost
		{
			get 
			{
				return _productUsageDyn.ScanApplicationFlatbedImages;
			}
		}

		public bool ScanFlatbedPagesToHostSupported
		{
			get 
			{
				return _productUsageDyn.ScanApplicationFlatbedImagesSupported;
			}
		}

		public bool FaxEnabled
		{
			get 
			{
				// FaxEnabled and FaxSupported read the product trees rather than the fax trees, so
				// they answer even when the fax pair is null.
				return _productConfigDyn.FaxEnabled;
			}
		}

		public bool FaxSupported
		{
			get 
			{
				return _productConfigCap.FaxSupported;
			}
		}

		public int FaxADFPagesScanned
		{
			get 
			{
				// The fax page counts also come from the usage tree rather than the fax trees.
				return _productUsageDyn.FaxApplicationAdfImages;
			}
		}

		public bool FaxADFPagesScannedSupported
		{
			get 
			{
				return _productUsageDyn.FaxApplicationAdfImagesSupported;
			}
		}

		public int FaxFlatbedPagesScanned
		{
			get 
			{
				return _productUsageDyn.FaxApplicationFlatbedImages;
			}
		}

		public bool FaxFlatbedPagesScannedSupported
		{
			get 
			{
				return _productUsageDyn.FaxApplicationFlatbedImagesSupported;
			}
		}

		public int FaxPagesPrinted
		{
			get 
			{
				return _productUsageDyn.FaxApplicationTotalImpressions;
			}
		}

		public bool FaxPagesPrintedSupported
		{
			get 
			{
				return _productUsageDyn.FaxApplicationTotalImpressionsSupported;
			}
		}

		public int FaxPagesSentFromPC
		{
			get 
			{
				// Pages received from the PC map to this property, and images sent to the PC map
				// to FaxPagesReceivedToPC. The direction is named from opposite sides.
				return _productUsageDyn.FaxApplicationImagesReceivedFromPC;
			}
		}

		public bool FaxPagesSentFromPCSupported
		{
			get 
			{
				return _productUsageDyn.FaxApplicationImagesReceivedFromPCSupported;
			}
		}

		public int FaxPagesReceivedToPC
		{
			get 
			{
				return _productUsageDyn.FaxApplicationImagesSentToPC;
			}
		}

		public bool FaxPagesReceivedToPCSupported
		{
			get 
			{
				return _productUsageDyn.FaxApplicationImagesSentToPCSupported;
			}
		}

		public int ScannerEngineTotalADFPages
		{
			get 
			{
				// The scanner engine getters read the ScanEngine counters: ADF images, flatbed
				// images and jam events, each with its own flag.
				return _productUsageDyn.ScanEngineAdfImages;
			}
		}

		public bool ScannerEngineTotalADFPagesSupported
		{
			get 
			{
				return _productUsageDyn.ScanEngineAdfImagesSupported;
			}
		}

		public int ScannerEngineTotalFlatbedPages
		{
			get 
			{
				return _productUsageDyn.ScanEngineFlatbedImages;
			}
		}

		public bool ScannerEngineTotalFlatbedPagesSupported
		{
			get 
			{
				return _productUsageDyn.ScanEngineFlatbedImagesSupported;
			}
		}

		public int ScannerEnginePagesJammed
		{
			get 
			{
				return _productUsageDyn.ScanEngineJamEvents;
			}
		}

		public bool ScannerEnginePagesJammedSupported
		{
			get 
			{
				return _productUsageDyn.ScanEngineJamEventsSupported;
			}
		}

		#endregion

		#region General

		public String DefaultPaperSize
		{
			get 
			{
				// The size name's ToString text is the key in the general table.
				return GetMappedString(_mediaDyn.DefaultMediaSizeName.ToString(), _ledmStringMap);
			}
		}

		public ArrayList DefaultPaperSizeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public String DefaultPaperType
		{
			get 
			{
				// Paper type translates through the paper-types table, not the general table used
				// for size.
				return GetMappedString(_mediaDyn.DefaultMediaTypeName.ToString(), _ledmStringMap_PaperTypes);
			}
		}

		public ArrayList DefaultPaperTypeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Tray1SizeSupported
		{
			get 
			{
				// The size and type support getters return the flags fixed in the constructor and
				// do not consult the Dyn tree.
				return _tray1Supported;
			}
		}

		public String Tray1Size
		{
			get 
			{
				if(_tray1Supported)
				{
					// Report tray 1 reads device bin MainTray, matching DetermineSupportedTrays. A
					// null media size gives null.
					MediaHandling.InputTray trayMapper = _mediaHandlingDyn.GetInputTray(InputBin.MainTray.ToString());
					if (trayMapper.MediaSizeName != null)
						return GetMappedString(trayMapper.MediaSizeName.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList Tray1SizeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Tray1TypeSupported
		{
			get 
			{
				return _tray1Supported;
			}
		}

		public String Tray1Type
		{
			get 
			{
				if(_tray1Supported)
				{
					// The type reads the same MainTray bin as Tray1Size, through a separate
					// GetInputTray call.
					MediaHandling.InputTray trayMapper = _mediaHandlingDyn.GetInputTray(InputBin.MainTray.ToString());
					// Tray type translates through the general table, not the paper-types table
					// used by DefaultPaperType.
					if (trayMapper.MediaType != null)
						return GetMappedString(trayMapper.MediaType.ToString(), _ledmStringMap);
				} 
				return null;
			}
		}

		public ArrayList Tray1TypeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Tray2SizeSupported
		{
			get 
			{
				return _tray2Supported;
			}
		}

		public String Tray2Size
		{
			get 
			{
				if(_tray2Supported)
				{
					// Report tray 2 reads device bin Tray1.
					MediaHandling.InputTray trayMapper = _mediaHandlingDyn.GetInputTray(InputBin.Tray1.ToString());
					if (trayMapper.MediaSizeName != null)
						return GetMappedString(trayMapper.MediaSizeName.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList Tray2SizeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Tray2TypeSupported
		{
			get 
			{
				return _tray2Supported;
			}
		}

		public String Tray2Type
		{
			get 
			{
				if(_tray2Supported)
				{
					// Tray2Type also reads bin Tray1, so the size and type for report tray 2
					// describe the same device bin.
					MediaHandling.InputTray trayMapper = _mediaHandlingDyn.GetInputTray(InputBin.Tray1.ToString());
					if (trayMapper.MediaType != null)
						return GetMappedString(trayMapper.MediaType.ToString(), _ledmStringMap);
				} 
				return null;
			}
		}

		public ArrayList Tray2TypeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Tray3SizeSupported
		{
			get 
			{
				return _tray3Supported;
			}
		}

		public String Tray3Size
		{
			get 
			{
				if(_tray3Supported)
				{
					// Report tray 3 reads device bin Tray2.
					MediaHandling.InputTray trayMapper = _mediaHandlingDyn.GetInputTray(InputBin.Tray2.ToString());
					if (trayMapper.MediaSizeName != null)
						return GetMappedString(trayMapper.MediaSizeName.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList Tray3SizeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Tray3TypeSupported
		{
			get 
			{
				return _tray3Supported;
			}
		}

		public String Tray3Type
		{
			get 
			{
				if(_tray3Supported)
				{
					// The report tray 3 type reads bin Tray2, matching Tray3Size.
					MediaHandling.InputTray trayMapper = _mediaHandlingDyn.GetInputTray(InputBin.Tray2.ToString());
					if (trayMapper.MediaType != null)
					{
						return GetMappedString(trayMapper.MediaType.ToString(), _ledmStringMap);
					}
				} 
				return null;
			}
		}

		public ArrayList Tray3TypeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		/// <summary>
		/// -1 means the device does not report a paper-out time.
		/// </summary>
		public int PaperOutTime
		{
			get 
			{
				if (_mediaHandlingDyn.MediaOutTimeSupported)
				{
					// MediaOutTime is returned as given, including any -1 the device itself
					// reports.
					return _mediaHandlingDyn.MediaOutTime;
				}
				return -1;
			}
		}

		public String PaperOutAction
		{
			get 
			{
				// This gate tests MediaOutActionTypeSupported only. MediaOutTime is read without
				// checking MediaOutTimeSupported, so the -1 tested below is the device's own
				// value, not the -1 that PaperOutTime returns when the time is unsupported.
				if (_mediaHandlingDyn.MediaOutActionTypeSupported)
				{
					// A media-out time of -1 means wait forever. In that case the return is the
					// resource key itself, not a mapped string, and the stored action type is
					// ignored.
					if(_mediaHandlingDyn.MediaOutTime == -1) {
						return "res_paper_out_action_wait_forever";
					}
					else {
						// Any other time, including 0, leads to the action type's ToString text
						// being looked up in the general table.
						return GetMappedString(_mediaHandlingDyn.MediaOutActionType.ToString(), _ledmStringMap);
					}
				}	
				return null;
			}
		}

		#endregion

		#region PrintMedia

		public bool ManualFeed
		{
			get 
			{
				// ManualFeed is the current setting from the Dyn tree, and ManualFeedSupported
				// comes from the Cap tree.
				return _productConfigDyn.ManualFeedEnabled;
			}
		}

		public bool ManualFeedSupported
		{
			get 
			{
				return _productConfigCap.ManualFeedSupported;
			}
		}

		public bool Duplex
		{
			get 
			{
				return _productConfigDyn.DuplexEnabled;
			}
		}

		public bool DuplexSupported
		{
			get 
			{
				return _productConfigCap.DuplexSupported;
			}
		}

		public bool DuplexBindSupported
		{
			get 
			{
				// Support is read from the dynamic tree. No capability flag is consulted.
				return _productConfigDyn.DuplexBindingOptionSupported;
			}
		}

		public String DuplexBind
		{
			get 
			{
				// This tests the same Dyn flag that DuplexBindSupported returns, so a null here
				// coincides with DuplexBindSupported being false.
				if(_productConfigDyn.DuplexBindingOptionSupported)
				{
					return GetMappedString(_productConfigDyn.DuplexBindingOption.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList DuplexBindSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public ArrayList MediaTypeModeSupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public String PlainMediaType
		{
			get 
			{
				// Each media-type property looks up the print mode setting for one fixed media
				// type name and translates it through the print-modes table. The name strings must
				// match the device's media type names exactly.
				String plainType = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "plain"), _ledmStringMap_PrintModes);
				return plainType;
			}
		}

		public String HPMatte90gMediaType
		{
			get 
			{
				// The result depends only on the key passed to GetPrintModeSetting. Property names
				// and keys are spelled independently, so renaming a property changes nothing it
				// returns.
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "BeldaFen90gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPMatte105gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPColorLaser105gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPMatte120gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPMatte120gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPMatte160gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPMatte160gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPCoverMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPMatteCover200gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPMattePhotoMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPMattePhoto200gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPGlossy120gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPGlossy120gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPGlossy130gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPGlossy130gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPGlossy160gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPGlossy160gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPTriGlossy160gMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPTrifoldBrochureGlossy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPGlossyPhotoMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPGlossPhoto220gsm"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPPhotoMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPPhoto"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPPhotoPlusMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPPhotoPlus"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPPremiumCoverMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPPremiumCover"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HPPremiumPlusPhotoMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "HPPremiumPlusPhoto"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String LightMediaType
		{
			get 
			{
				// Keys are matched exactly as written, and the weight-class keys mix lower case
				// and camel case, such as "midweight" beside "extraHeavy".
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "light"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String MidWeightMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "midweight"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HeavyMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "heavy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String ExtraHeavyMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "extraHeavy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String CardStockMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "cardstock"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String LightGlossyMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "lightglossy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String GlossMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "glossy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HeavyGlossMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "heavyGlossy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String XHeavyGlossyMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "extraHeavyGloss"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String CardGlossyMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "cardstockGlossy"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String TransparencyMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "transparencyColorLaser"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String LabelsMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "labels"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String LetterheadMediaType
		{
			get 
			{
				// Hyphenated keys such as "stationery-letterhead" are passed to
				// GetPrintModeSetting whole.
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "stationery-letterhead"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String EnvelopeMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "envelope"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HeavyEnvelopeMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "heavyEnvelope"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String PreprintedMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "stationery-preprinted"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String PrepunchedMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "stationery-prepunched"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String ColoredMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "color"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String BondMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "bond"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String RecycledMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "recycled"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String RoughMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "rough"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String HeavyRoughMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "heavyRough"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String ToughMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "toughPaper"), _ledmStringMap_PrintModes);
				return type;
			}
		}

		public String OpaqueFilmMediaType
		{
			get 
			{
				String type = GetMappedString(_mediaDyn.GetPrintModeSetting(ItemChoiceType.mediaTypeName, "filmOpaque"), _ledmStringMap_PrintModes);
				return type;
			}
		}
		#endregion

		#region Print Options

		public bool AutoContinue
		{
			get 
			{
				return _printConfigDyn.PrintOptionAutoContinueEnabled;
			}
		}

		public bool AutoContinueSupported
		{
			get 
			{
				return _printConfigCap.PrintOptionAutoContinueSupported;
			}
		}

		public int Copies
		{
			get 
			{
				// Copies is the Dyn tree's default copy count. CopiesSupported is constant true
				// and does not consult the device.
				return _printConfigDyn.DefaultPrintCopies;
			}
		}

		public bool CopiesSupported
		{
			get 
			{
				return true;
			}
		}

		public String Courier
		{
			get 
			{
				// Courier and Orientation each map their value's ToString text through the general
				// table.
				return GetMappedString(_printConfigDyn.DefaultCourier.ToString(), _ledmStringMap);
			}
		}

		public String Orientation
		{
			get 
			{
				return GetMappedString(_printConfigDyn.DefaultPDLInterpreterOrientation.ToString(), _ledmStringMap);
			}
		}

		public bool Ret
		{
			get 
			{
				// Only an unsupported setting or a setting of Off reads as false. Every other RET
				// value reads as on.
				if (RetSupported && _printConfigDyn.RETSetting != RETValues.Off)
					return true;
				return false;
			}
		}

		public bool RetSupported
		{
			get 
			{
				// Ret calls this getter first, so when the Dyn flag is false, Ret is false
				// whatever RETSetting holds.
				return _printConfigDyn.RETSettingSupported; 
			}
		}

		public bool WideA4
		{
			get 
			{
				return _printConfigDyn.PrintOptionWideA4Enabled;
			}
		}

		public bool WideA4Supported
		{
			get 
			{
				return _printConfigCap.PrintOptionWideA4Supported;
			}
		}

		public bool MonoPrintResolutionSupported
		{
			get 
			{
				// The support flag is the Dyn tree's. MonoPrintResolution and MonoBitsPerPixel
				// both return null when it is false.
				return _printConfigDyn.ResolutionSettingSupported;
			}
		}

		/// <summary>
		/// Maps the device's mono resolution token to a dpi string. For example, "fast1200dpi"
		/// gives "600", and "600x600x2dpi" also gives "600". Unknown tokens, or unsupported
		/// resolution, give null.
		/// </summary>
		public String MonoPrintResolution
		{
			get 
			{
				String resolution = null;
				if (MonoPrintResolutionSupported)
				{
					// String switch cases compare ordinally and with case, so "Fast600dpi" matches
					// nothing. A null ResolutionSetting also falls to default, which leaves the
					// result null.
					switch (_printConfigDyn.ResolutionSetting)
					{
						case ("fast300dpi"):
						case ("300x300x1dpi"):
							resolution = "300";
							break;

						case ("fast600dpi"):
						case ("fast1200dpi"):
						case ("600x600x1dpi"):
						case ("600x600x2dpi"):
							resolution = "600";
							break;

						case ("pro1200dpi"):
						case ("1200x1200x1dpi"):			    
							resolution = "1200";
							break;

						default:
							break;
					}
				}

				return resolution;
			}
		}

		public String MonoBitsPerPixel
		{
			get 
			{
				String bits = null;
				if (MonoPrintResolutionSupported)
				{
					// A bits-per-pixel value reported by the device wins. Only when it is absent
					// is the depth derived from the resolution token. For example, "fast1200dpi"
					// gives "2" and "pro1200dpi" gives "1".
					if (_printConfigDyn.BitsPerPixel != null)
					{
						bits = _printConfigDyn.BitsPerPixel;
					}
					else
					{
						// The token groups differ from MonoPrintResolution's: "600x600x2dpi" gives
						// 600 dpi and 2 bits, while "fast600dpi" gives 600 dpi and 1 bit. A token
						// unknown to both switches leaves both results null.
						switch (_printConfigDyn.ResolutionSetting)
						{
							case ("fast300dpi"):
							case ("fast600dpi"):
							case ("pro1200dpi"):
							case ("300x300x1dpi"):
							case ("600x600x1dpi"):
							case ("1200x1200x1dpi"):
								bits = "1";
								break;

							case ("fast1200dpi"):
							case ("600x600x2dpi"):
								bits = "2";
								break;

							default:
								break;
						}
					}
				}

				return bits;
			}
		}

		public bool ColorPrintResolutionSupported
		{
			get 
			{
				// Color resolution support is the Dyn tree's flag, separate from ColorSupported,
				// which reads the Cap tree's color printing flag.
				return _printConfigDyn.ColorResolutionSettingSupported;
			}
		}

		/// <summary>
		/// The color tokens for 600 dpi have no "dpi" suffix, while 300 dpi keeps it. Matching is
		/// exact. For example, "imageREt3600" gives "600", and any unlisted token gives null.
		/// </summary>
		public String ColorPrintResolution
		{
			get 
			{
				String resolution = null;
                if (ColorPrintResolutionSupported)
                {
					// The switch has no default, so an unlisted token leaves resolution null.
					switch (_printConfigDyn.ColorResolutionSetting)
					{
						case ("300x300x1dpi"):
							resolution = "300";
							break;

						case ("imageREt2400"):
						case ("imageREt3600"):
						case ("imageREt4800"):
						case ("600x600x1"):
						case ("600x600x2"):
						case ("600x600x8"):
							resolution = "600";
							break;
					}
				}

				return resolution;
			}
		}

		/// <summary>
		/// Depth comes from the same color token. For example, "600x600x8" gives "8" and
		/// "imageREt4800" gives "48". Unlisted tokens give null.
		/// </summary>
		public String ColorBitsPerPixel
		{
			get 
			{
				String bits = null;
				if (ColorPrintResolutionSupported)
				{
					// Pairs across the two color getters: "600x600x2" gives 600 dpi and 2 bits,
					// "imageREt2400" gives 600 dpi and 24 bits, and "300x300x1dpi" gives 300 dpi
					// and 1 bit.
					switch (_printConfigDyn.ColorResolutionSetting)
					{
						case ("300x300x1dpi"):
						case ("600x600x1"):
 							bits = "1";
							break;

						case ("600x600x2"):
							bits = "2";
							break;

						case ("600x600x8"):
							bits = "8";
							break;

						case ("imageREt2400"):
							bits = "24";
							break;

						case ("imageREt3600"):
							bits = "36";
							break;

						case ("imageREt4800"):
							bits = "48";
							break;
					}
				}

				return bits;
			}
		}

		public bool Economode
		{
			get 
			{
				return _printConfigDyn.PrintOptionEconomodeEnabled;
			}
		}

		public bool EconomodeSupported
		{
			get 
			{
				return _printConfigCap.PrintOptionEconomodeSupported;
			}
		}

		public int BlackPrintDensity
		{
			get 
			{
				// Black print density has no source here: the value is 0 and its support flag is
				// false.
				return 0;
			}
		}

		public bool BlackPrintDensitySupported
		{
			get 
			{
				return false;
			}
		}

		public bool FastFirstPageOut
		{
			get 
			{
				return _printConfigDyn.PrintOptionFastFirstPageOutEnabled;
			}
		}

		public bool FastFirstPageOutSupported
		{
			get 
			{
				return _printConfigCap.PrintOptionFastFirstPageOutSupported;
			}
		}

		public int ConnectionTimeout
		{
			get 
			{
				// The timeout and its support flag both come from the IO Dyn tree.
				return _ioConfigDyn.DisconnectTimeout;
			}
		}

		public bool ConnectionTimeoutSupported
		{
			get 
			{
				return _ioConfigDyn.DisconnectTimeoutSupported;
			}
		}

		public String JamRecovery
		{
			get 
			{
				// JamRecovery maps its ToString text through the general table.
				return GetMappedString(_printConfigDyn.JamRecovery.ToString(), _ledmStringMap);
			}
		}

		public ArrayList JamRecoverySupport
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		#endregion

		#region Manual Feed (PCL) Printing

		public String Pcl5FontSource
		{
			get 
			{
				// The font source and symbol set are mapped. The font number, pitch and form lines
				// are raw numbers turned to text, and the pitch comes from the width field.
				return GetMappedString(_printConfigDyn.PCL5DefaultPCLFontSource.ToString(), _ledmStringMap);
			}
		}

		public String Pcl5FontNumber
		{
			get 
			{
				return _printConfigDyn.PCL5DefaultPCLFontNumber.ToString();
			}
		}

		public String Pcl5FontPitch
		{
			get 
			{
				return _printConfigDyn.PCL5DefaultPCLFontWidth.ToString();
			}
		}

		public String Pcl5FontPointSize
		{
			get 
			{
				// The point size is returned as stored. The width and number fields are converted
				// with ToString.
				return _printConfigDyn.PCL5DefaultPCLFontHeight;
			}
		}

		public String Pcl5SymbolSet
		{
			get 
			{
				return GetMappedString(_printConfigDyn.PCL5DefaultPDLInterpreterSymbolSet.ToString(), _ledmStringMap);
			}
		}

		public ArrayList Pcl5SymbolSetSupport
		{
			get 
			{
				// The only enumeration list that passes false as the third argument.
				return GetMappedEnumerationList(_printConfigCap.PCL5DefaultPDLInterpreterSymbolSetSupport, _ledmStringMap, false);
			}
		}

		public String Pcl5FormLines
		{
			get 
			{
				return _printConfigDyn.PCL5DefaultLinesPerPage.ToString();
			}
		}

		public bool Pcl5LineTermination
		{
			get 
			{
				return _printConfigDyn.PrintOptionPclLineTerminationEnabled;
			}
		}

		#endregion

		#region Postscript Printing

		public bool PsPrintError
		{
			get 
			{
				return _printConfigDyn.PrintPostscriptErrorsEnabled;
			}
		}

		#endregion

		#region Misc...

		public bool RestrictColor
		{
			get 
			{
				return _productConfigDyn.RestrictColorEnabled;
			}
		}

		public bool RestrictColorSupported
		{
			get 
			{
				return _productConfigCap.RestrictColorSupported;
			}
		}

		public bool OverrideActive
		{
			get 
			{
				// These three flags are constant false and read no tree.
				return false;
			}
		}

		public bool MPACCOActiveSupported
		{
			get 
			{
				return false;
			}
		}

		public bool MPACCOActive
		{
			get 
			{
				return false;
			}
		}

		public String AutoOffDelay
		{
			get 
			{
				// Null when the device leaves auto-off time unspecified.
				if(_productConfigDyn.AutoOffTimeSpecified)
				{
					return GetMappedString(_productConfigDyn.AutoOffTime.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public String SleepDelay
		{
			get 
			{
				// PowerSaveTimeout goes straight to the general table without a Specified test,
				// unlike AutoOffDelay.
				return GetMappedString(_productConfigDyn.PowerSaveTimeout, _ledmStringMap);
			}
		}

		#endregion

		#region Photos

		public bool PhotoCardSupported
		{
			get 
			{
				// Every Photos getter is a constant: false for flags, 0 for the count, and null
				// for strings and lists.
				return false;
			}
		}

		public bool PhotoCardEnabled
		{
			get 
			{
				return false;
			}
		}

		public String PhotoImageSize
		{
			get 
			{
				return null;
			}
		}

		public ArrayList PhotoImageSizeSupport
		{
			get 
			{
				return null;
			}
		}

		public bool PhotoNumCopiesSupported
		{
			get 
			{
				return false;
			}
		}

		public int PhotoNumCopies
		{
			get 
			{
				return 0;
			}
		}

		public String PhotoOutputColor
		{
			get 
			{
				return null;
			}
		}

		public ArrayList PhotoOutputColorSupport
		{
			get 
			{
				return null;
			}
		}

		#endregion

		#region Copy

		public bool CopySupported
		{
			get 
			{
				// The Copy getters are likewise constants: false, 0 or null, with
				// UiContrast.Default for CopyContrast.
				return false;
			}
		}

		public bool CopyEnabled
		{
			get 
			{
				return false;
			}
		}

		public String CopyQuality
		{
			get 
			{
				return null;
			}
		}

		public ArrayList CopyQualitySupport
		{
			get 
			{
				return null;
			}
		}

		public UiElementMapper.UiContrast CopyContrast
		{
			get 
			{
				return UiElementMapper.UiContrast.Default;
			}
		}

		public String Collation
		{
			get 
			{
				return null;
			}
		}

		public int NumberCopies
		{
			get 
			{
				return 0;
			}
		}

		public String DefaultCopyReduceEnlarge
		{
			get 
			{
				return null;
			}
		}

		public ArrayList DeviceReduceEnlargeSupport
		{
			get 
			{
				return null;
			}
		}

		public int CopyOptionsCustom
		{
			get 
			{
				return 0;
			}
		}

		#endregion

		#region Fax

		public String FaxResolution
		{
			get 
			{
				// FaxResolution is gated on the Dyn tree's FaxSendResolutionSupported. Its option
				// list below reads the Cap tree without that gate.
				if(_faxConfigDyn.FaxSendResolutionSupported)
				{
					return GetMappedString(_faxConfigDyn.FaxSendResolution.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList FaxResolutionSupport
		{
			get 
			{
				// Each fax Support list comes from the fax Cap tree and is translated through the
				// general table with true as the third argument, except for the two report lists,
				// which use their own tables.
				return GetMappedEnumerationList(_faxConfigCap.FaxSendResolutionSupport, _ledmStringMap, true);
			}
		}

		public UiElementMapper.UiContrast FaxContrast
		{
			get 
			{
				// Maps the device's lighter/darker step, -5 to 5, onto the contrast enum. Negative
				// steps are darker, positive steps are lighter, and 0 is Default. Values outside
				// -5..5 also fall back to Default.
				switch(_faxConfigDyn.SendLighterDarker)
				{
					case -5:
						return UiElementMapper.UiContrast.Dark_5;
					case -4:
						return UiElementMapper.UiContrast.Dark_4;
					case -3:
						return UiElementMapper.UiContrast.Dark_3;
					case -2:
						return UiElementMapper.UiContrast.Dark_2;
					case -1:
						return UiElementMapper.UiContrast.Dark_1;
					case 0:
						return UiElementMapper.UiContrast.Default;
					case 1:
						return UiElementMapper.UiContrast.Light_1;
					// Worked values: a step of -3 gives Dark_3, 2 gives Light_2, and 7 gives
					// Default, the same as 0.
					case 2:
						return UiElementMapper.UiContrast.Light_2;
					case 3:
						return UiElementMapper.UiContrast.Light_3;
					case 4:
						return UiElementMapper.UiContrast.Light_4;
					case 5:
						return UiElementMapper.UiContrast.Light_5;
					default:
						return UiElementMapper.UiContrast.Default;
				}
			}
		}

		public String FaxGlassPageSize
		{
			get 
			{
				// Glass page size, dial mode and answer mode each map the Dyn value's ToString
				// text through the general table.
				return GetMappedString(_faxConfigDyn.SendGlassSize.ToString(), _ledmStringMap);
			}
		}

		public ArrayList FaxGlassPageSizeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.FaxGlassPageSizeSupport, _ledmStringMap, true);
			}
		}

		public String DialMode
		{
			get 
			{
				return GetMappedString(_faxConfigDyn.DialingMode.ToString(), _ledmStringMap);
			}
		}

		public ArrayList DialModeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.DialingModeSupport, _ledmStringMap, true);
			}
		}

		public bool RedialOnBusy
		{
			get 
			{
				// The three redial flags are read independently from the fax Dyn tree, so each can
				// be on or off on its own.
				return _faxConfigDyn.SendRedialIfBusyEnabled;
			}
		}

		public bool RedialOnNoAnswer
		{
			get 
			{
				return _faxConfigDyn.SendRedialIfNoAnswerEnabled;
			}
		}

		public bool RedialOnCommError
		{
			get 
			{
				return _faxConfigDyn.SendRedialIfCommErrorEnabled;
			}
		}

		public String DialPrefixValue
		{
			get 
			{
				// The dial prefix is a raw string from the fax Dyn tree, with no mapping.
				return _faxConfigDyn.FaxNumberPrefix;
			}
		}

		public bool DetectDialTone
		{
			get 
			{
				return _faxConfigDyn.ReceiveDetectDialToneEnabled;
			}
		}

		public bool BillingCodes
		{
			get 
			{
				return _faxConfigDyn.SendBillingCodesEnabledEnabled;
			}
		}

		public String AnswerMode
		{
			get 
			{
				return GetMappedString(_faxConfigDyn.ReceiveAnswerMode.ToString(), _ledmStringMap);
			}
		}

		public ArrayList AnswerModeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.AnswerModeSupport, _ledmStringMap, true);
			}
		}

		public int RingsToAnswer
		{
			get 
			{
				// Rings-to-answer is stored as a string and must parse as an int. Otherwise this
				// throws.
				return Int32.Parse(_faxConfigDyn.FaxRingsToAnswer);
			}
		}

		public String AnswerRingPattern
		{
			get 
			{
				// The distinctive ring pattern maps through the general table, and its options
				// come from DistinctiveRingSupport on the Cap tree.
				return GetMappedString(_faxConfigDyn.ReceiveDistinctiveRing.ToString(), _ledmStringMap);
			}
		}

		public ArrayList AnswerRingPatternSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.DistinctiveRingSupport, _ledmStringMap, true);
			}
		}

		public bool ExtensionPhone
		{
			get 
			{
				return _faxConfigDyn.SystemExtensionPhoneEnabled;
			}
		}

		public bool SilenceDetectionSupported
		{
			get 
			{
				// Silence detection is constant false for both support and state.
				return false;
			}
		}

		public bool SilenceDetectionEnabled
		{
			get 
			{
				return false;
			}
		}

		public bool FitToPage
		{
			get 
			{
				return _faxConfigDyn.ReceiveFitToPageEnabled;
			}
		}

		public bool StampReceivedFaxes
		{
			get 
			{
				return _faxConfigDyn.ReceiveStampReceivedFaxEnabled;
			}
		}

		public bool FaxNumberConfirmationSupported
		{
			get 
			{
				// Confirmation support comes from the fax Cap tree, and the setting comes from the
				// fax Dyn tree.
				return _faxConfigCap.SendConfirmNumberSupported;
			}
		}

		public bool FaxNumberConfirmationEnabled
		{
			get 
			{
				return _faxConfigDyn.SendConfirmNumberEnabled;
			}
		}

		public bool FaxForwardEnabled
		{
			get 
			{
				return _faxConfigDyn.ReceiveForwardEnabled;
			}
		}

		public bool BlockFaxesEnabled
		{
			get 
			{
				return _faxConfigDyn.ReceiveBlockJunkFaxesEnabled;
			}
		}

		public bool ErrorCorrectionEnabled
		{
			get 
			{
				return _faxConfigDyn.SystemErrorCorrectionModeEnabled;
			}
		}

		public bool V34Supported
		{
			get 
			{
				// V34Supported and FaxSpeedSupported are constant true. V34Enabled and FaxSpeed
				// both read SystemSpeed, so a speed of Fastest makes V34Enabled true and FaxSpeed
				// the mapped text of Fastest.
				return true;
			}
		}

		public bool V34Enabled
		{
			get 
			{
				// V.34 counts as enabled only when the fax speed is set to Fastest.
				return _faxConfigDyn.SystemSpeed == Com.HP.HPXML.DD.DDFax.SystemSpeed.Fastest;
			}
		}

		public bool FaxSpeedSupported
		{
			get 
			{
				return true;
			}
		}

		public String FaxSpeed
		{
			get 
			{
				return GetMappedString(_faxConfigDyn.SystemSpeed.ToString(), _ledmStringMap);
			}
		}

		public ArrayList FaxSpeedSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.SystemSpeedSupport, _ledmStringMap, true);
			}
		}

		public String LineMonitorVolume
		{
			get 
			{
				return GetMappedString(_faxConfigDyn.FaxModemVolume.ToString(), _ledmStringMap);
			}
		}

		public ArrayList LineMonitorVolumeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.SystemModemVolumeSupport, _ledmStringMap, true);
			}
		}

		public String AlarmVolume
		{
			get 
			{
				// Alarm and key-press volumes come from the product trees, gated on their Dyn
				// flags, while ring and line monitor volumes come from the fax trees without a
				// gate.
				if(_productConfigDyn.AlarmVolumeSupported)
				{
					return GetMappedString(_productConfigDyn.AlarmVolume.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList AlarmVolumeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_productConfigCap.AlarmVolumeSupport, _ledmStringMap, true);
			}
		}

		public String RingVolume
		{
			get 
			{
				return GetMappedString(_faxConfigDyn.FaxRingerVolume.ToString(), _ledmStringMap);
			}
		}

		public ArrayList RingVolumeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.SystemRingerVolumeSupport, _ledmStringMap, true);
			}
		}

		public String KeyPressVolume
		{
			get 
			{
				if(_productConfigDyn.KeyPressVolumeSupported)
				{
					return GetMappedString(_productConfigDyn.KeyPressVolume.ToString(), _ledmStringMap);
				}
				return null;
			}
		}

		public ArrayList KeyPressVolumeSupport
		{
			get 
			{
				return GetMappedEnumerationList(_productConfigCap.KeyPressVolumeSupport, _ledmStringMap, true);
			}
		}

		public String FaxCallReport
		{
			get 
			{
				// The fax call report and its options are null constants, and no tree is read.
				return null;
			}
		}

		public ArrayList FaxCallReportSupport
		{
			get 
			{
				return null;
			}
		}

		public String FaxConfirmationReport
		{
			get 
			{
				// Uses the dedicated confirm-report table. That table is null unless fax was
				// supported at construction.
				return GetMappedString(_faxConfigDyn.SystemAutoPrintConfirmation.ToString(), _ledmStringMap_FaxConfirmReport);
			}
		}

		public ArrayList FaxConfirmationSupport
		{
			get 
			{
				// The options list uses the confirm-report table too, so it shares
				// FaxConfirmationReport's null-table condition.
				return GetMappedEnumerationList(_faxConfigCap.SystemAutoPrintConfirmationSupport, _ledmStringMap_FaxConfirmReport, true);
			}
		}

		public String FaxErrorReport
		{
			get 
			{
				// Uses the dedicated error-report table. It carries the same null condition as the
				// confirm-report table.
				return GetMappedString(_faxConfigDyn.SystemAutoPrintError.ToString(), _ledmStringMap_FaxErrorReport);
			}
		}

		public ArrayList FaxErrorReportSupport
		{
			get 
			{
				// The error-report options likewise use the error-report table and share its null
				// condition.
				return GetMappedEnumerationList(_faxConfigCap.SystemAutoPrintErrorSupport, _ledmStringMap_FaxErrorReport, true);
			}
		}

		public bool IncludeFirstPageEnabled
		{
			get 
			{
				// The include-first-page and auto-log flags read the fax Dyn tree directly.
				return _faxConfigDyn.SystemIncludeFirstPageEnabled;
			}
		}

		public bool AutoLogPrintingEnabled
		{
			get 
			{
				return _faxConfigDyn.SystemAutoPrintActivityLogEnabled;					
			}
		}

		public String T30TraceOptions
		{
			get 
			{
				// The T30 trace setting uses the general table, unlike the confirmation and error
				// report settings, which have their own tables.
				return GetMappedString(_faxConfigDyn.SystemAutoPrintT30Trace.ToString(), _ledmStringMap);
			}
		}

		public ArrayList T30TraceOptionsSupport
		{
			get 
			{
				return GetMappedEnumerationList(_faxConfigCap.SystemAutoPrintT30TraceSupport, _ledmStringMap, true);
			}
		}

		#endregion

		#endregion
	}
}
