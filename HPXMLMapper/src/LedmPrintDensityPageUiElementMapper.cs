/*
 * Maps the device's per-colour print density settings to and from display strings for a print
 * density page. The constructor picks one of two modes. With set false it fetches both the
 * capability and dynamic configuration objects so that the getters can read current values. With
 * set true it fetches only the capability object, and the dynamic object is created on the first
 * property assignment. Setters translate a display string through the LEDM string map into a
 * PrintDensityValue and store a new setting on the dynamic object, which WriteSettings then sends.
 * The capability object supplies the choice lists and the reset URL.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// Each colour (black, magenta, cyan, yellow) has four properties (highlight, midtone, shadow
	/// and contrast), plus a matching list property. All of them differ only in the
	/// PrintDensityColor and PrintDensityType they pass to the shared helpers at the bottom of the
	/// class.
	/// </summary>
	public class LedmPrintDensityPageUiElementMapper : LedmUiElementMapper, PrintDensityPageElementMapper
	{
		/// <summary>
		/// Capability object, fetched in both constructor modes; it is the source of the supported
		/// density values for every list property and of the URL used by RestoreDensityDefaults.
		/// </summary>
		private hpLedmPrintConfigCap _printConfigCapTreeObj;
		/// <summary>
		/// Dynamic configuration object holding current density settings; null after construction
		/// with set true until SetPrintConfigDyn creates it.
		/// </summary>
		private hpLedmPrintConfigDyn _printConfigDynTreeObj;

		/// <summary>
		/// Two-way map between LEDM enumeration names and display strings, loaded once from the
		/// embedded properties resource and shared by every getter, setter and list.
		/// </summary>
		private NameValueCollection _ledmStringMap;
		public LedmPrintDensityPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
			: base(xmlObjManager)
		{
			// In set mode only the capability object is needed up front, because values are
			// written through a freshly created settable object rather than read from the device.
			if (set)
			{
				_printConfigCapTreeObj = (hpLedmPrintConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmPrintConfigCap));
			}

			else
			{
				// The names added here are also the keys used below to pull each object back out
				// of the returned Hashtable, so each name and its lookup key must match exactly.
				ArrayList constructedSet = new ArrayList();
				constructedSet.Add("hpLedmPrintConfigCap");
				constructedSet.Add("hpLedmPrintConfigDyn");

				Hashtable setHashtable = xmlObjManager.GetMultipleTreeObjects(constructedSet);

				_printConfigCapTreeObj = (hpLedmPrintConfigCap)setHashtable["hpLedmPrintConfigCap"];
				_printConfigDynTreeObj = (hpLedmPrintConfigDyn)setHashtable["hpLedmPrintConfigDyn"];
			}

			// Loaded after either branch, so the map is available in both modes.
			_ledmStringMap = base.LoadStringMap("LEDMMapperObjects",
													"LEDMMapperObjects.LedmStringMap.properties");
		}




		/// <summary>
		/// Writes the dynamic print configuration to the device.
		/// </summary>
		/// <param name="setMethod"></param>
		public void WriteSettings(XmlObjectManager.SetType setMethod)
		{
			// A null dynamic object means nothing was read and no setter ran, so there is nothing
			// to write and the call returns silently.
			if (_printConfigDynTreeObj != null)
			{
				WriteSettings(_printConfigDynTreeObj, setMethod);
			}

		}

		/// <summary>
		/// Lazily creates a new settable dynamic object on first use and then keeps returning the
		/// same instance, so several setter calls in a row all land on one object that a single
		/// WriteSettings call sends.
		/// </summary>
		private hpLedmPrintConfigDyn SetPrintConfigDyn
		{
			get
			{
				if(_printConfigDynTreeObj == null)
				{
					_printConfigDynTreeObj = (hpLedmPrintConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmPrintConfigDyn));
				}

				return _printConfigDynTreeObj;
			}
		}

		/// <summary>
		/// Getter: finds the black highlight entry among the dynamic object's density settings and
		/// turns its enum name into a display string; it reads the dynamic object fetched when the
		/// constructor ran with set false. Setter: maps the display string back to an LEDM name,
		/// converts that to a PrintDensityValue and assigns a new fully specified setting through
		/// SetPrintConfigDyn.
		/// </summary>
		public String BlackHighlightDensity
		{
			get
			{
				// Throws NotSupportedException from GetPrintDensityValue if the device reports no
				// black highlight entry.
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.k, PrintDensityType.highlight, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				// Reverse mapping must come before GetEnumeration, because the enumeration is
				// parsed from the LEDM name, not from the display text.
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.k, PrintDensityType.highlight, enumVal);
			}
		}

		/// <summary>
		/// Same pattern as BlackHighlightDensity, selecting the black midtone entry.
		/// </summary>
		public String BlackMidtoneDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.k, PrintDensityType.midtone, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.k, PrintDensityType.midtone, enumVal);
			}
		}

		/// <summary>
		/// Same pattern, selecting the black shadow entry.
		/// </summary>
		public String BlackShadowDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.k, PrintDensityType.shadow, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.k, PrintDensityType.shadow, enumVal);
			}
		}

		/// <summary>
		/// Same pattern, selecting the black contrast entry; contrast is stored as a
		/// PrintDensityType alongside the three density ranges.
		/// </summary>
		public String BlackContrast
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.k, PrintDensityType.contrast, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.k, PrintDensityType.contrast, enumVal);
			}
		}

		/// <summary>
		/// Magenta counterpart of BlackHighlightDensity.
		/// </summary>
		public String MagentaHighlightDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.m, PrintDensityType.highlight, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.m, PrintDensityType.highlight, enumVal);
			}
		}

		/// <summary>
		/// Magenta midtone; same read and write path as the black properties.
		/// </summary>
		public String MagentaMidtoneDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.m, PrintDensityType.midtone, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.m, PrintDensityType.midtone, enumVal);
			}
		}

		/// <summary>
		/// Magenta shadow; same read and write path.
		/// </summary>
		public String MagentaShadowDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.m, PrintDensityType.shadow, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.m, PrintDensityType.shadow, enumVal);
			}
		}

		/// <summary>
		/// Magenta contrast; same read and write path.
		/// </summary>
		public String MagentaContrast
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.m, PrintDensityType.contrast, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.m, PrintDensityType.contrast, enumVal);
			}
		}

		/// <summary>
		/// Cyan counterpart of BlackHighlightDensity.
		/// </summary>
		public String CyanHighlightDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.c, PrintDensityType.highlight, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.c, PrintDensityType.highlight, enumVal);
			}
		}

		/// <summary>
		/// Cyan midtone; same read and write path.
		/// </summary>
		public String CyanMidtoneDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.c, PrintDensityType.midtone, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.c, PrintDensityType.midtone, enumVal);
			}
		}

		/// <summary>
		/// Cyan shadow; same read and write path.
		/// </summary>
		public String CyanShadowDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.c, PrintDensityType.shadow, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.c, PrintDensityType.shadow, enumVal);
			}
		}

		/// <summary>
		/// Cyan contrast; same read and write path.
		/// </summary>
		public String CyanContrast
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.c, PrintDensityType.contrast, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.c, PrintDensityType.contrast, enumVal);
			}
		}

		/// <summary>
		/// Yellow counterpart of BlackHighlightDensity.
		/// </summary>
		public String YellowHighlightDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.y, PrintDensityType.highlight, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.y, PrintDensityType.highlight, enumVal);
			}
		}

		/// <summary>
		/// Yellow midtone; same read and write path.
		/// </summary>
		public String YellowMidtoneDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.y, PrintDensityType.midtone, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.y, PrintDensityType.midtone, enumVal);
			}
		}

		/// <summary>
		/// Yellow shadow; same read and write path.
		/// </summary>
		public String YellowShadowDensity
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.y, PrintDensityType.shadow, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.y, PrintDensityType.shadow, enumVal);
			}
		}

		/// <summary>
		/// Yellow contrast; same read and write path.
		/// </summary>
		public String YellowContrast
		{
			get
			{
				PrintDensityValue density = GetPrintDensityValue(PrintDensityColor.y, PrintDensityType.contrast, _printConfigDynTreeObj.PrintDensitySettings);
				return base.GetMappedString(density.ToString(), _ledmStringMap);
			}

			set
			{
				string mappedValue = base.GetReverseMappedString(value, _ledmStringMap);
				PrintDensityValue enumVal = (PrintDensityValue)base.GetEnumeration(mappedValue, typeof(PrintDensityValue));
				SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.y, PrintDensityType.contrast, enumVal);
			}
		}

		/// <summary>
		/// Asks the object manager to reset the resource at the capability object's reset URL
		/// instead of writing individual values. The cast requires ObjectManager to be an
		/// LedmXmlObjectManager and throws InvalidCastException otherwise.
		/// </summary>
		public void RestoreDensityDefaults()
		{
			((LedmXmlObjectManager)ObjectManager).ResetResource(_printConfigCapTreeObj.ResetPrintDensitySettingsUrl);
		}

		/// <summary>
		/// Every list property returns the same mapped list, built from the single
		/// PrintDensityValueSupport set on the capability object, so all colours and types offer
		/// identical choices.
		/// </summary>
		public System.Collections.ArrayList CyanContrastList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList MagentaContrastList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList YellowContrastList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList BlackContrastList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList CyanHighlightDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList MagentaHighlightDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList YellowHighlightDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList BlackHighlightDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList CyanMidtoneDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList MagentaMidtoneDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList YellowMidtoneDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList BlackMidtoneDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList CyanShadowDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList MagentaShadowDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList YellowShadowDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		public System.Collections.ArrayList BlackShadowDensityList
		{
			get
			{
				return base.GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
			}
		}

		/// <summary>
		/// Linear search returning the value of the first setting whose colour and type both match;
		/// duplicates after the first are ignored. For example, asking for (m, shadow) skips (k,
		/// shadow) and (m, midtone) and returns the value of the (m, shadow) entry. With no match,
		/// including an empty array, it throws NotSupportedException naming the colour and type.
		/// </summary>
		private PrintDensityValue GetPrintDensityValue(PrintDensityColor color, PrintDensityType type, PrintConfig.PrintDensitySetting[] printDensitySettings)
		{
			foreach (PrintConfig.PrintDensitySetting setting in printDensitySettings)
			{
				if (setting.PrintDensityColor == color && setting.PrintDensityType == type)
				{

					return setting.PrintDensityValue;
				}
			}

			throw new NotSupportedException(string.Format("Color: {0}, Type: {1} are not supported by this product.", color.ToString(),
				type.ToString()));
		}

		/// <summary>
		/// Builds a standalone setting holding exactly one colour, type and value, as used by every
		/// setter.
		/// </summary>
		private PrintConfig.PrintDensitySetting GetNewPrintDensitySetting(PrintDensityColor color, PrintDensityType type, PrintDensityValue value)
		{
			PrintConfig.PrintDensitySetting newSetting = new PrintConfig.PrintDensitySetting();

			newSetting.PrintDensityColor = color;
			// Each value is paired with its Specified flag set to true so that all three fields of
			// the new setting are marked as present.
			newSetting.PrintDensityColorSpecified = true;

			newSetting.PrintDensityType = type;
			newSetting.PrintDensityTypeSpecified = true;

			newSetting.PrintDensityValue = value;
			newSetting.PrintDensityValueSpecified = true;

			return newSetting;
		}
	}
}
