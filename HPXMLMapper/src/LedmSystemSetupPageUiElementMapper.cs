/*
 * Maps a device's system setup settings between display strings and LEDM tree objects: jam
 * recovery, auto-continue, connection timeout, sleep and auto-off delays, and cartridge
 * thresholds. In get mode the constructor fetches eight capability and dynamic objects in one
 * batched call. In set mode it fetches only the print capability object, and the private Set*
 * properties create each dynamic object on first use. Setters write into those objects, and
 * WriteSettings then sends the dynamic objects. Display strings go through _ledmStringMap in both
 * directions, except in the sleep delay setter, which uses a separate power-save map.
 */
using System.Collections;
using System.Collections.Specialized;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>LedmSystemSetupPageUiElementMapper Content Element Mapper.</summary>
	/// <seealso cref="Com.HP.HPXML.Mapper.SystemSetupPageElementMapper">
	/// 	Com.HP.HPXML.Mapper.SystemSetupPageElementMapper
	/// 	</seealso>
	public class LedmSystemSetupPageUiElementMapper : Com.HP.HPXML.Mapper.LedmUiElementMapper, Com.HP.HPXML.Mapper.SystemSetupPageElementMapper
	{
		private hpLedmPrintConfigDyn _printConfigDyn;
		private hpLedmPrintConfigCap _printConfigCap;
		private hpLedmProductConfigDyn _productConfigDyn;
		private hpLedmProductConfigCap _productConfigCap;
		private hpLedmIoConfigDyn _ioConfigDyn;
		private hpLedmIoConfigCap _ioConfigCap;
		private hpLedmConsumableConfigDyn _consumableConfigDyn;
		private hpLedmConsumableConfigCap _consumableConfigCap;
		/// <summary>
		/// Filled by LoadStringMap at the end of the constructor in both modes, and used by every
		/// mapped getter and by most setters.
		/// </summary>
		private NameValueCollection _ledmStringMap;

		/// <summary>
		/// Stays null until SetProductConfigDyn first runs; only the sleep delay setter reads it.
		/// </summary>
		private NameValueCollection _ledmStringMap_PowerSave;


		/// <summary>
		/// In set mode every dynamic field and every capability field except the print one stays
		/// null until a setter touches it. Getters that read those objects therefore need a mapper
		/// built with set false.
		/// </summary>
		public LedmSystemSetupPageUiElementMapper(Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
		{
			if (set)
			{
				//Only used in the set case to avoid having any "NINOs" in the xml document
				_printConfigCap = (hpLedmPrintConfigCap) xmlObjManager.GetTreeObject(typeof(hpLedmPrintConfigCap));
			}
			else
			{
				// A single batched request covers all eight objects; the results come back keyed
				// by each type's Name, which the casts below look up.
				System.Collections.ArrayList treeObjs = new System.Collections.ArrayList();
				treeObjs.Add(typeof(hpLedmPrintConfigCap).Name);
				treeObjs.Add(typeof(hpLedmPrintConfigDyn).Name);
				treeObjs.Add(typeof(hpLedmProductConfigCap).Name);
				treeObjs.Add(typeof(hpLedmProductConfigDyn).Name);
				treeObjs.Add(typeof(hpLedmIoConfigDyn).Name);
				treeObjs.Add(typeof(hpLedmIoConfigCap).Name);
				treeObjs.Add(typeof(hpLedmConsumableConfigDyn).Name);
				treeObjs.Add(typeof(hpLedmConsumableConfigCap).Name);
			
				System.Collections.Hashtable treeObjTable = xmlObjManager.GetMultipleTreeObjects(treeObjs);
				_printConfigCap = (hpLedmPrintConfigCap) treeObjTable[typeof(hpLedmPrintConfigCap).Name];
				_printConfigDyn = (hpLedmPrintConfigDyn) treeObjTable[typeof(hpLedmPrintConfigDyn).Name];
				_productConfigCap = (hpLedmProductConfigCap) treeObjTable[typeof(hpLedmProductConfigCap).Name];
				_productConfigDyn = (hpLedmProductConfigDyn) treeObjTable[typeof(hpLedmProductConfigDyn).Name];
				_ioConfigDyn = (hpLedmIoConfigDyn) treeObjTable[typeof(hpLedmIoConfigDyn).Name];
				_ioConfigCap = (hpLedmIoConfigCap) treeObjTable[typeof(hpLedmIoConfigCap).Name];
				_consumableConfigDyn = (hpLedmConsumableConfigDyn) treeObjTable[typeof(hpLedmConsumableConfigDyn).Name];
				_consumableConfigCap = (hpLedmConsumableConfigCap) treeObjTable[typeof(hpLedmConsumableConfigCap).Name];
			}
			_ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
		}


		public void WriteSettings(Com.HP.HPXML.XmlObjectManager.SetType setMethod)
		{
			// With no dynamic object fetched or created by a setter, as in a set-mode mapper whose
			// setters were never called, there is nothing to write.
			if(_printConfigDyn == null && _productConfigDyn == null && _ioConfigDyn == null && _consumableConfigDyn == null)
			{
				return;
			}

			// An entry stays null for any dynamic object that was neither fetched nor created by a
			// Set* property. A get-mode object goes back with its read values plus whatever the
			// setters changed.
			Com.HP.HPXML.DD.LEDMObjects.LowEndDataModel[] dataObjects = {_printConfigDyn, _productConfigDyn, _ioConfigDyn, _consumableConfigDyn};
			WriteSettings(dataObjects, setMethod);
		}

		#region System Setup Page Mapper Methods
		public string JamRecovery
		{
			get 
			{ 
				// Both this getter and JamRecoveryList return null when the device reports no jam
				// recovery support; otherwise the enum value's name is turned into a display
				// string through the map.
				if (_printConfigDyn.JamRecoverySupported)
				{
					return GetMappedString(_printConfigDyn.JamRecovery.ToString(), _ledmStringMap); 
				}
				return null;
			}
			set 
			{
				// Reverse mapping takes two steps: the map turns the display string into an enum
				// name, then GetEnumeration turns that name into a JamRecovery value.
				string enumAsString = GetReverseMappedString(value, _ledmStringMap);
				SetPrintConfigDyn.JamRecovery = (Com.HP.HPXML.DD.JamRecovery) GetEnumeration(enumAsString, typeof(Com.HP.HPXML.DD.JamRecovery));
			}
		}

		public System.Collections.ArrayList JamRecoveryList
		{
			get
			{
				if (_printConfigDyn.JamRecoverySupported)
				{
					return GetMappedEnumerationList(_printConfigCap.JamRecoverySupport, _ledmStringMap, true);
				}
				return null;
			}
		}

		public bool AutoContinueSupported { get { return _printConfigCap.PrintOptionAutoContinueSupported; } }

		public bool AutoContinueEnabled 
		{ 
			// When the capability reports no support, the dynamic value is never read and the
			// result is false.
			get { return _printConfigCap.PrintOptionAutoContinueSupported && _printConfigDyn.PrintOptionAutoContinueEnabled; }
			set { SetPrintConfigDyn.PrintOptionAutoContinueEnabled = value; }
		}

		public bool ConnectionTimeoutSupported { get { return _ioConfigDyn.DisconnectTimeoutSupported; } }

		public int ConnectionTimeout
		{
			get { return _ioConfigDyn.DisconnectTimeout; }
			set { SetIoConfigDyn.DisconnectTimeout = value; }
		}

		public System.Collections.Hashtable ConnectionTimeoutRange
		{
			get { return _ioConfigCap.DisconnectTimeoutLeaseTimeRange; }
		}

		public bool FastFirstPageOutSupported { get { return _printConfigCap.PrintOptionFastFirstPageOutSupported; } }

		public bool FastFirstPageOut
		{
			get { return _printConfigDyn.PrintOptionFastFirstPageOutEnabled; }
			set { SetPrintConfigDyn.PrintOptionFastFirstPageOutEnabled = value; }
		}

		public string SleepDelay
		{
			get { return GetMappedString(_productConfigDyn.PowerSaveTimeout, _ledmStringMap); }
			// C# evaluates SetProductConfigDyn before the right-hand side, so its lazy load of
			// _ledmStringMap_PowerSave has already run when that map is passed. The getter uses
			// the general map instead.
			set { SetProductConfigDyn.PowerSaveTimeout = GetReverseMappedString(value, _ledmStringMap_PowerSave); }
		}

		public System.Collections.ArrayList SleepDelayList
		{
			get { return GetMappedEnumerationList(_productConfigCap.PowerSaveTimeoutSupport, _ledmStringMap, true); }
		}

		public string AutoOffDelay
		{
			get 
			{ 
				// Returns null, as AutoOffDelayList does, when the device did not specify an
				// auto-off time.
				if(_productConfigDyn.AutoOffTimeSpecified)
				{
					return GetMappedString(_productConfigDyn.AutoOffTime.ToString(), _ledmStringMap); 
				}
                return null;
			}
			set 
			{ 
				string enumAsString = GetReverseMappedString(value, _ledmStringMap);
				// Follows the same path as the JamRecovery setter, from display string to enum
				// name to an AutoOffTime value.
				SetProductConfigDyn.AutoOffTime = (Com.HP.HPXML.DD.AutoOffTime) GetEnumeration(enumAsString, typeof(Com.HP.HPXML.DD.AutoOffTime)); 
			}
		}

		public System.Collections.ArrayList AutoOffDelayList
		{
			get
			{
				if(_productConfigDyn.AutoOffTimeSpecified)
				{
					return GetMappedEnumerationList(_productConfigCap.AutoOffTimeSupport, _ledmStringMap, true);
				}
				return null;
			}
		}

		public bool CartridgeLowThresholdSupported 
		{ 
			// True only for a device without color printing that also specifies a default low
			// threshold; a color device reports false even when a default exists.
			get  { return (!_productConfigCap.ColorPrintingSupported && _consumableConfigDyn.DefaultConsumableLowThresholdSpecified); }
		}

		public string CartridgeLowThreshold
		{
			get	{ return _consumableConfigDyn.DefaultConsumableLowThreshold.ToString(); }
			// int.Parse throws on null or non-numeric text: "15" stores 15, but "15%" raises
			// FormatException. The parsed value is stored without being compared to
			// CartridgeLowThresholdRange.
			set	{ SetConsumableConfigDyn.DefaultConsumableLowThreshold = int.Parse(value); }
		}

		public System.Collections.Hashtable CartridgeLowThresholdRange
		{
			get { return _consumableConfigCap.DefaultConsumableLowThresholdRange; }
		}

		public string BlackCartridgeLowThreshold
		{
			get	
			{ 
				string blackLowThres; 
				try 
				{ 
                    // A NotSupportedException from the lookup is logged to the console and turned
                    // into a null result. The cyan, magenta and yellow getters repeat this pattern
                    // with their own label codes.
                    blackLowThres = _consumableConfigDyn.ConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.K).ToString(); 
				} 
				catch(System.NotSupportedException nspExc)
				{
					System.Console.WriteLine("Mono device: {0}", nspExc.Message);
					blackLowThres = null;
				} 
				return blackLowThres;
			}
			// Parses like CartridgeLowThreshold and stores the value under label code K through
			// SetConsumableLowThreshold.
			set	{ SetConsumableConfigDyn.SetConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.K, int.Parse(value)); }
		}

		public System.Collections.Hashtable BlackCartridgeLowThresholdRange
		{
			get { return _consumableConfigCap.ConsumableLowThresholdRange(Com.HP.HPXML.DD.ConsumableLabelCodes.K); }
		}

		public string CyanCartridgeLowThreshold
		{
			get	
			{ 

				string cyanLowThres; 
				try
				{
					cyanLowThres = _consumableConfigDyn.ConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.C).ToString(); 
				} 
				catch(System.NotSupportedException nspExc)
				{
					System.Console.WriteLine("Mono device: {0}",nspExc.Message);
					cyanLowThres = null;
				} 
				return cyanLowThres;
			}
			set	{ SetConsumableConfigDyn.SetConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.C, int.Parse(value)); }
		}

		public System.Collections.Hashtable CyanCartridgeLowThresholdRange
		{
			get { return _consumableConfigCap.ConsumableLowThresholdRange(Com.HP.HPXML.DD.ConsumableLabelCodes.C); }
		}

		public string MagentaCartridgeLowThreshold
		{
			get	
			{ 

				string magentaLowThres; 
				try
				{
					magentaLowThres = _consumableConfigDyn.ConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.M).ToString(); 
				} 
				catch(System.NotSupportedException nspExc)
				{
					System.Console.WriteLine("Mono device: {0}",nspExc.Message);
					magentaLowThres = null;
				} 
				return magentaLowThres;	



				
			}
			set	{ SetConsumableConfigDyn.SetConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.M, int.Parse(value)); }
		}

		public System.Collections.Hashtable MagentaCartridgeLowThresholdRange
		{
			get { return _consumableConfigCap.ConsumableLowThresholdRange(Com.HP.HPXML.DD.ConsumableLabelCodes.M); }
		}

		public string YellowCartridgeLowThreshold
		{
			get	
			{ 
				string yellowLowThres; 
				try
				{
					yellowLowThres = _consumableConfigDyn.ConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.Y).ToString(); 
				} 
				catch(System.NotSupportedException nspExc)
				{
					System.Console.WriteLine("Mono device: {0}",nspExc.Message);
					yellowLowThres = null;
				} 
				return yellowLowThres;
			}
			set	{ SetConsumableConfigDyn.SetConsumableLowThreshold(Com.HP.HPXML.DD.ConsumableLabelCodes.Y, int.Parse(value)); }
		}

		public System.Collections.Hashtable YellowCartridgeLowThresholdRange
		{
			get { return _consumableConfigCap.ConsumableLowThresholdRange(Com.HP.HPXML.DD.ConsumableLabelCodes.Y); }
		}

		public string DrumLowThreshold
		{
			// No drum threshold is kept: this getter and DrumLowThresholdRange return null, and
			// the setter discards its value.
			get	{ return null; }
			set	{  }
		}

		public System.Collections.Hashtable DrumLowThresholdRange
		{
			get { return null; }
		}

		#region quiet mode override, methods
		public bool QuietPrintingModeSupported
		{
			// The quiet printing, fax and scan queries here report false whatever the device
			// state.
			get { return false; }
		}

		public bool QuietPrintingModeEnabled
		{
			get { return false; }
			set { }
		}
		#endregion


		#region FaxOverride
		/// <summary>Determines if fax functionality is enabled on this device.</summary>
		public bool FaxFunctionalitySupported
		{
			get { return false; }
		}

		public bool FaxFunctionalityEnabled
		{
			get { return false; }
		}
		#endregion

		#region ScanOverride
		/// <summary>Determines if scan functionality is enabled on this device.</summary>
		/// <returns>true if scan is enabled, false otherwise.</returns>
		public bool ScanFunctionalitySupported { get { return false; } }

		public bool ScanFunctionalityEnabled { get { return false; } }
		#endregion
		#endregion


		#region private methods to initialize the objects enabling settable objects

		private hpLedmPrintConfigDyn SetPrintConfigDyn
		{
			// In get mode this reuses the fetched object, so a write sends the read values plus
			// the change. In set mode the first call creates a settable object, and later setters
			// add to that same one.
			get { if(_printConfigDyn == null){	_printConfigDyn = (hpLedmPrintConfigDyn) ObjectManager.GetNewSettableLedmObject(typeof(hpLedmPrintConfigDyn));	} return _printConfigDyn; }
		}

		private hpLedmProductConfigDyn SetProductConfigDyn
		{
			get 
			{ 
				if(_productConfigDyn == null)
				{
					_productConfigDyn = (hpLedmProductConfigDyn) ObjectManager.GetNewSettableLedmObject(typeof(hpLedmProductConfigDyn));
				}

				if (_ledmStringMap_PowerSave == null)
				{
					// Loaded once on first access; the sleep delay setter depends on this having
					// run.
					_ledmStringMap_PowerSave = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_PowerSave.properties");
				}
				return _productConfigDyn; 
			}
		}

		private hpLedmIoConfigDyn SetIoConfigDyn
		{
			get { if(_ioConfigDyn == null){ _ioConfigDyn = (hpLedmIoConfigDyn) ObjectManager.GetNewSettableLedmObject(typeof(hpLedmIoConfigDyn));    } return _ioConfigDyn; }
		}

		private hpLedmConsumableConfigDyn SetConsumableConfigDyn
		{
			// The default threshold setter and all four per-color threshold setters share this
			// object, so their changes build up on one instance that WriteSettings sends.
			get { if(_consumableConfigDyn == null){	 _consumableConfigDyn = (hpLedmConsumableConfigDyn) ObjectManager.GetNewSettableLedmObject(typeof(hpLedmConsumableConfigDyn));	}	return _consumableConfigDyn; }
		}
		#endregion

	}
}
