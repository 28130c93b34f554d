/*
 * Read-only mapper that turns the device's LEDM consumable and usage data into supplies-status
 * data for the UI; building it for setting, or calling WriteSettings, throws
 * InvalidOperationException. The constructor fetches three objects in one call and counts how many
 * supported label codes are Black, Cyan, Magenta or Yellow. getSupportedConsumableLabelCodes sizes
 * its result by that count and walks the same list with the same filter. getConsumableData maps
 * one UI color code to the device's ConsumableInfo, turns its state values into UI enums through
 * the determine helpers, builds a SuppliesStatusData, and then fills the optional fields from both
 * the consumable info and the product usage data.
 */
using System;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using System.Collections;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// All LEDM calls and attributes that relate to the supplies status
	/// and associated pages in the PrintAdvisor UI
	/// </summary>
	public class LedmSuppliesStatusPageUiElementMapper : LedmUiElementMapper, SuppliesStatusPageElementMapper
	{
		/// <summary>
		/// Holds ConsumableLabelCodeSupport, the device's list of supported label codes, read by
		/// the constructor and by getSupportedConsumableLabelCodes.
		/// </summary>
		private Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigCap _consumableConfigCap;
		/// <summary>
		/// Supplies each consumable's ConsumableInfo and its estimated page count, looked up by
		/// label code.
		/// </summary>
		private Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigDyn _consumableConfigDyn;
		/// <summary>
		/// Supplies pages remaining and total impressions, looked up by a color name string rather
		/// than by label code.
		/// </summary>
		private Com.HP.HPXML.DD.LEDMObjects.hpLedmProductUsageDyn _productUsageDyn;

		//Attributes
		int _numConsumables = 0;

		public LedmSuppliesStatusPageUiElementMapper( Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set )
			: base(xmlObjManager)
		{
			if(set)
			{
				// Thrown before any fetch, so a settable instance is never built.
				throw new System.InvalidOperationException( "cannot set elements into LedmSuppliesStatusPageUiElementMapper" );
			}

			System.Collections.ArrayList typeNamesList = new System.Collections.ArrayList();
			typeNamesList.Add("hpLedmConsumableConfigDyn");
			typeNamesList.Add("hpLedmConsumableConfigCap");
			typeNamesList.Add("hpLedmProductUsageDyn");

			Hashtable map = xmlObjManager.GetMultipleTreeObjects( typeNamesList );

			_consumableConfigDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigDyn)map[ "hpLedmConsumableConfigDyn" ];
			_consumableConfigCap = (Com.HP.HPXML.DD.LEDMObjects.hpLedmConsumableConfigCap)map[ "hpLedmConsumableConfigCap" ];
			_productUsageDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmProductUsageDyn)map[ "hpLedmProductUsageDyn" ];

			// Only the four colors are counted; other codes are skipped and a duplicate is counted
			// twice. Example: a list of Black, Cyan, Magenta, Yellow plus one other code gives
			// _numConsumables of 4.
			foreach( Com.HP.HPXML.DD.ConsumableLabelCodes lcode in _consumableConfigCap.ConsumableLabelCodeSupport )
			{
				if( lcode.Equals( ConsumableLabelCodes.Black ) )
				{
					_numConsumables++;
				}
				else if( lcode.Equals( ConsumableLabelCodes.Cyan ) )
				{
					_numConsumables++;
				}
				else if( lcode.Equals( ConsumableLabelCodes.Magenta ) )
				{
					_numConsumables++;
				}
				else if( lcode.Equals( ConsumableLabelCodes.Yellow ) )
				{
					_numConsumables++;
				}
			}
		}
		public void WriteSettings(XmlObjectManager.SetType setMethod)
		{
			// This mapper has no writable data, so every call throws.
			throw new System.InvalidOperationException( "Cannot set elements into LedmSuppliesStatusPageUiElementMapper" );
		}

		/// <summary>
		/// Gets an array of supported consumables by the device.
		/// The array holds any of:
		/// 
		/// Black/Magenta/Cyan/Yellow
		/// </summary>
		/// <returns>An array of supported Consumables</returns>
		public UiElementMapper.UiConsumableLabelCodes[] getSupportedConsumableLabelCodes()
		{
			// Length comes from the constructor's count; because the loop below uses the same
			// filter on the same list, count ends equal to the array length, for example 4 entries
			// for a four-color device.
			UiElementMapper.UiConsumableLabelCodes[] uiSupportedConsumablesLabelCodesCodes = new UiElementMapper.UiConsumableLabelCodes[ _numConsumables ];

			int count = 0;
			// Output order follows the order of the device's support list.
			foreach( Com.HP.HPXML.DD.ConsumableLabelCodes lcode in _consumableConfigCap.ConsumableLabelCodeSupport )
			{
				if( lcode.Equals( ConsumableLabelCodes.Black ) )
				{
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.MARKING_AGENT;
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.BLACK;
					count++;
				}
				else if( lcode.Equals( ConsumableLabelCodes.Cyan ) )
				{
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.MARKING_AGENT;
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.CYAN;
					count++;
				}
				else if( lcode.Equals( ConsumableLabelCodes.Magenta ) )
				{
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.MARKING_AGENT;
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.MAGENTA;
					count++;
				}
				else if( lcode.Equals( ConsumableLabelCodes.Yellow ) )
				{
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.MARKING_AGENT;
					uiSupportedConsumablesLabelCodesCodes[count] = UiElementMapper.UiConsumableLabelCodes.YELLOW;
					count++;
				}
			}

			return uiSupportedConsumablesLabelCodesCodes;
		}

		/// <summary>
		/// Will return all of the information specific to the consumable passed
		/// in. This includes:
		/// 
		/// TOTAL PAGE COUT
		/// PAGES LEFT
		/// PARTNUMBER
		/// SELECTIBILITY NUMBER
		/// AUTH
		/// MEASURED
		/// BRAND
		/// STATE ACTION(ADD,SET,CLEAR)
		/// MODEL
		/// MODEL LIFE
		/// DATE
		/// INTERNALMEMORY
		/// INTERNALMEMORYDATA2
		/// SERIALNUMBER
		/// PERCENT REMAINING
		/// CONSUMABLE CAPACITY
		/// INSTALL DATA
		/// LAST USED DATE
		/// </summary>
		/// <param name="consumableCode">The consumable code associated with the TAG we want to retreive information for</param>
		public SuppliesStatusData getConsumableData(UiElementMapper.UiConsumableLabelCodes consumableCode)
		{
			// Stays null when the code is not one of the four colors or the device has no info for
			// it, and that null is returned.
			SuppliesStatusData consumableData = null;
			Com.HP.HPXML.DD.LEDMObjects.ConsumableConfig.ConsumableInfo info = null;
			// Only BLACK, CYAN, MAGENTA and YELLOW are looked up; any other UI code, such as
			// MARKING_AGENT, leaves info null.
			if( consumableCode.Equals( UiElementMapper.UiConsumableLabelCodes.BLACK ) )
			{
				info = _consumableConfigDyn.GetConsumableInfo( ConsumableLabelCodes.Black );
			}
			else if( consumableCode.Equals( UiElementMapper.UiConsumableLabelCodes.CYAN ) )
			{
				info = _consumableConfigDyn.GetConsumableInfo( ConsumableLabelCodes.Cyan );
			}
			else if( consumableCode.Equals( UiElementMapper.UiConsumableLabelCodes.MAGENTA ) )
			{
				info = _consumableConfigDyn.GetConsumableInfo( ConsumableLabelCodes.Magenta );
			}
			else if( consumableCode.Equals( UiElementMapper.UiConsumableLabelCodes.YELLOW ) )
			{
				info = _consumableConfigDyn.GetConsumableInfo( ConsumableLabelCodes.Yellow );
			}

			if( info != null )
			{
				// Each helper falls back to a fixed default when its value is absent or not
				// listed, so these never fail for an unknown state.
				UiElementMapper.UiConsumablesAuthorizationState authState = determineConsumableAuthorizationState( info );
				UiElementMapper.UiConsumablesMeasuredQuantityState measureState = determineMeasuredQuantityState( info );
				UiElementMapper.UiConsumablesBrandOptions brandOption = determineBrandOption( info );
				UiElementMapper.UiConsumableStateAction ssAction = determineStateAction( info );

				// The last argument is true only when available actions are present and their
				// default action is None.
				consumableData = new SuppliesStatusData(
					consumableCode, //consumable type
					authState, //consumableAuthorizationState
					measureState, //MeasuredQuantityState
					brandOption, //BrandOption
					ssAction,// StateAction
					info.CartridgeModelInformation, //CartridgeModelInformation
					info.CartridgeModelLife, //CartridgeModelLife
					info.Manufacturer.Date, //DateOfManufacture
					info.CartridgeMemoryTagData1, //CartridgeMemoryTagData1
					info.CartridgeMemoryTagData2, //CartridgeMemoryTagData2
					info.SerialNumber, //SerialNumber
					( ( ( info.ConsumableStateAvailableActions != null ) && ( info.ConsumableStateAvailableActions.DefaultAction == ConsumableStateAction.None ) ) ? true : false ) //ConsumableStateActionSpecified
					);

				//this function will set the conditional - consumablePartNumber, Selectibility Number
				//                                         estimated prints, serial number, install date
				//                                         last date used, pages left
				setConditionalConsumableElements( info, consumableData );
			}

			// Null when no info was found, so callers must check before use.
			return consumableData;
		}

		private UiElementMapper.UiConsumablesAuthorizationState determineConsumableAuthorizationState( Com.HP.HPXML.DD.LEDMObjects.ConsumableConfig.ConsumableInfo consumableInfo )
		{
			// Any ConsumableState not listed below leaves the result at LOW.
			UiElementMapper.UiConsumablesAuthorizationState authState = UiElementMapper.UiConsumablesAuthorizationState.LOW;

			switch( consumableInfo.ConsumableLifeState.ConsumableState )
			{
				case ConsumableState.Authorized:
					authState = UiElementMapper.UiConsumablesAuthorizationState.AUTHORIZED;
					break;

				case ConsumableState.NotAuthorized:
					authState = UiElementMapper.UiConsumablesAuthorizationState.NOTAUTHORIZED;
					break;

				case ConsumableState.OutOfoAuthorized:
					authState = UiElementMapper.UiConsumablesAuthorizationState.OUTOFAUTHORIZED;
					break;

				case ConsumableState.InvalidForPrintCartridgeType:
					authState = UiElementMapper.UiConsumablesAuthorizationState.INVALIDFORPRINTCARTRIDGETYPE;
					break;

				case ConsumableState.AdvisoryOnly:
					authState = UiElementMapper.UiConsumablesAuthorizationState.ADVISORYONLY;
					break;

				case ConsumableState.OkFailingEndOfLifeOutOfRegionExhausted:
					authState = UiElementMapper.UiConsumablesAuthorizationState.OKFAILINGEOLOUTOFREGIONEXHAUSTED;
					break;

				case ConsumableState.NotAuthorizedFailingEndOfLifeOutOfRegionExhausted:
					authState = UiElementMapper.UiConsumablesAuthorizationState.NOTAUTHORIZEDFAILINGEOLOUTOFREGIONEXHAUSTED;
					break;

				case ConsumableState.InvalidForPrintCartridgeTypeFailingEndOfLifeOutOfRegionExhausted:
					authState = UiElementMapper.UiConsumablesAuthorizationState.INVALIDFORPRINTCARTRIDGETYPEFAILINGOUTOFREGIONEXHAUSTED;
					break;

				case ConsumableState.BadSeal:
					authState = UiElementMapper.UiConsumablesAuthorizationState.BADSEAL;
					break;
			}

			return authState;
		}

		private UiElementMapper.UiConsumablesMeasuredQuantityState determineMeasuredQuantityState( Com.HP.HPXML.DD.LEDMObjects.ConsumableConfig.ConsumableInfo consumableInfo )
		{
			// UNAVAILABLE is kept when the device does not report a measured state or reports one
			// not listed.
			UiElementMapper.UiConsumablesMeasuredQuantityState measureState = UiElementMapper.UiConsumablesMeasuredQuantityState.UNAVAILABLE;

			if( consumableInfo.ConsumableLifeState.MeasuredQuantityStateSpecified )
			{
				switch( consumableInfo.ConsumableLifeState.MeasuredQuantityState )
				{
					case MeasuredQuantityState.Low:
						measureState = UiElementMapper.UiConsumablesMeasuredQuantityState.LOW;
						break;

					case MeasuredQuantityState.VeryLow:
						measureState = UiElementMapper.UiConsumablesMeasuredQuantityState.VERYLOW;
						break;

					case MeasuredQuantityState.Empty:
						measureState = UiElementMapper.UiConsumablesMeasuredQuantityState.EMPTY;
						break;

					case MeasuredQuantityState.AdvisoryOnly:
						measureState = UiElementMapper.UiConsumablesMeasuredQuantityState.ADVISORYONLY;
						break;

					case MeasuredQuantityState.Ok:
						measureState = UiElementMapper.UiConsumablesMeasuredQuantityState.OK;
						break;
				}
			}

			return measureState;
		}

		private UiElementMapper.UiConsumablesBrandOptions determineBrandOption( Com.HP.HPXML.DD.LEDMObjects.ConsumableConfig.ConsumableInfo consumableInfo )
		{
			// UNAVAIALBLE is kept when no brand is reported or the brand is not listed.
			UiElementMapper.UiConsumablesBrandOptions brandOption = UiElementMapper.UiConsumablesBrandOptions.UNAVAIALBLE;

			if( consumableInfo.ConsumableLifeState.BrandSpecified )
			{
				switch( consumableInfo.ConsumableLifeState.Brand )
				{
					case BrandOptions.Hp:
						brandOption = UiElementMapper.UiConsumablesBrandOptions.HP;
						break;

					case BrandOptions.NonHp:
						brandOption = UiElementMapper.UiConsumablesBrandOptions.NONHP;
						break;

					case BrandOptions.BrandProtection:
						brandOption = UiElementMapper.UiConsumablesBrandOptions.BRANDPROTECTION;
						break;
				}
			}

			return brandOption;
		}

		private UiElementMapper.UiConsumableStateAction determineStateAction( Com.HP.HPXML.DD.LEDMObjects.ConsumableConfig.ConsumableInfo consumableInfo )
		{
			// The Specified flag separates an absent action from a real one; with no action
			// reported the result stays CLEAR.
			UiElementMapper.UiConsumableStateAction ssAction = UiElementMapper.UiConsumableStateAction.CLEAR;

			if( consumableInfo.ConsumableLifeState.ConsumableStateActionSpecified )
			{
				switch( consumableInfo.ConsumableLifeState.ConsumableStateAction )
				{
					case ConsumableStateAction.Add:
						ssAction = UiElementMapper.UiConsumableStateAction.ADD;
						break;

					case ConsumableStateAction.Clear:
						ssAction = UiElementMapper.UiConsumableStateAction.CLEAR;
						break;

					case ConsumableStateAction.Set:
						ssAction = UiElementMapper.UiConsumableStateAction.SET;
						break;

					case ConsumableStateAction.Unavailable:
						ssAction = UiElementMapper.UiConsumableStateAction.UNAVAILABLE;
						break;
				}
			}

			return ssAction;
		}

		/// <summary>
		/// Copies the optional fields onto the already built data object; a field whose source is
		/// missing is left at whatever value the object already holds.
		/// </summary>
		private void setConditionalConsumableElements( Com.HP.HPXML.DD.LEDMObjects.ConsumableConfig.ConsumableInfo consumableInfo, SuppliesStatusData suppliesStatusData )
		{
			suppliesStatusData.partNumber = consumableInfo.ProductNumber;

			suppliesStatusData.selectibilityNumber = consumableInfo.ConsumableSelectibilityNumber;

			// Copied only when the device reports a percentage, so an absent level is not mistaken
			// for zero.
			if( consumableInfo.ConsumablePercentageLevelRemainingSpecified )
			{
				suppliesStatusData.percentRemaining = consumableInfo.ConsumablePercentageLevelRemaining;
			}

			suppliesStatusData.serialNumber = consumableInfo.SerialNumber;

			// Install date is read only when an Installation record exists.
			if( consumableInfo.Installation != null )
			{
				suppliesStatusData.installDate = consumableInfo.Installation.Date;
			}

			if( consumableInfo.ConsumableLastUsedDateSpecified )
			{
				suppliesStatusData.lastUseDate = consumableInfo.ConsumableLastUsedDate;
			}

			// ValueInt is text parsed with int.Parse; non-numeric or null text throws and leaves
			// getConsumableData, since only the impressions call below is guarded.
			ConsumableEstimatedPages pageInfo = _consumableConfigDyn.ConsumableEstimatedPages( consumableInfo.ConsumableLabelCode );

			if( pageInfo != null )
			{
				suppliesStatusData.consumableEstimatedPages = int.Parse( pageInfo.ValueInt );
			}

			String consumableId = null;

			// The usage object is keyed by color name, so the label code is turned into one of
			// four names; any other code leaves consumableId null and skips both usage lookups.
			switch( consumableInfo.ConsumableLabelCode )
			{
				case ConsumableLabelCodes.Black:
					consumableId = "Black";
					break;

				case ConsumableLabelCodes.Cyan:
					consumableId = "Cyan";
					break;

				case ConsumableLabelCodes.Magenta:
					consumableId = "Magenta";
					break;

				case ConsumableLabelCodes.Yellow:
					consumableId = "Yellow";
					break;
			}

			if( consumableId != null )
			{
				//set the pages remaining
				if( _productUsageDyn.ConsumableEstimatedPagesRemainingSpecified( consumableId ) )
				{
					// Set only when the device reports an estimate for this color.
					suppliesStatusData.pagesRemaining = _productUsageDyn.ConsumableEstimatedPagesRemaining( consumableId );
				}

				//set total pages the cartridge has printed
				//if the device does not understand the consumable type we want to get this information for
				//it will crash during the parsing, therefore we catch the exception and output a message 
				//and leave pagesPrinted unset
				try
				{
					// Any exception here is caught and logged, and pagesPrinted keeps its previous
					// value, so the other fields are still returned.
					suppliesStatusData.pagesPrinted = _productUsageDyn.ConsumableTotalImpressions( consumableId );
				}
				catch( System.Exception e )
				{
					// Logs the color name and the exception message through DebugOutput.
					DebugOutput.WriteLine(
						"LedmSuppliesStatusPageUiElementMapper: Exception thrown trying to retrieve TotalImpressions for " +
						consumableId, 3 );
					DebugOutput.WriteLine(
						"                                       Message: " + e.Message, 3 );
				}
			}
		}
	}
}
