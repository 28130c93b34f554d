/*
 * Sorts an array of supplies status records for one device into four per-colour slots (black,
 * cyan, magenta and yellow), wrapping each matching record in a SuppliesStatusProcessor and
 * raising that colour's supported flag. All sorting happens once, in the constructor; afterwards
 * every member is a property that forwards to the processor for one colour. Most getters check the
 * colour's flag first and return null, false or a fixed enum value when no record for that colour
 * arrived. A few getters and the OCV setters read the processor directly, so they depend on that
 * colour having been present in the input array.
 */
using System;
using System.Windows.Forms;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Collects the supplies status of the black, cyan, magenta and yellow cartridges.
	/// </summary>
	public class SuppliesStatusArrayProcessor
	{
		/// <summary>
		/// One processor per colour; each stays null until the constructor meets a record whose
		/// label code matches that colour.
		/// </summary>
		private SuppliesStatusProcessor							_ssp_black;
		private SuppliesStatusProcessor							_ssp_cyan;
		private SuppliesStatusProcessor							_ssp_magenta;
		private SuppliesStatusProcessor							_ssp_yellow;

		/// <summary>
		/// Each flag becomes true exactly when the matching processor field is assigned, and
		/// nothing resets it, so the guarded getters may treat a true flag as proof of a non-null
		/// processor.
		/// </summary>
		private bool												_blackSupported;
		private bool												_cyanSupported;
		private bool												_magentaSupported;
		private bool												_yellowSupported;
		
		/// <summary>
		/// Kept only so callers can read it back through Device; the processors get the same device
		/// object directly from the constructor argument.
		/// </summary>
		private Com.HP.App.HPToolkit.HPDevice.ClientDevice			_device;

		/// <summary>
		/// The array reference itself must not be null, because its Length is read before any
		/// element is examined.
		/// </summary>
		public SuppliesStatusArrayProcessor( Com.HP.App.HPToolkit.HPDevice.ClientDevice device, Com.HP.HPXML.Mapper.SuppliesStatusData[] suppliesDataArray )
		{
			_device = device;
			
			DebugOutput.WriteLine( "SuppliesStatusArrayProcessor() entered with an array of SuppliesStatusData objects...", 3 );
			// An empty array only writes a debug line, so all four flags stay false and every
			// guarded getter returns its fallback value.
			if ( suppliesDataArray.Length > 0 )
			{
				foreach ( Com.HP.HPXML.Mapper.SuppliesStatusData suppliesData in suppliesDataArray )
				{
					// Null entries are skipped one by one, so an array such as { null, blackRecord
					// } still yields a supported black cartridge.
					if ( suppliesData != null )
					{
						DebugOutput.WriteLine( "SuppliesStatusArrayProcessor() suppliesData = " + suppliesData.ToString(), 3 );
						DebugOutput.WriteLine( "                                              " + suppliesData.DetailsToString(), 3 );
						
						// If two records carry the same label code, the later one builds a new
						// processor that replaces the earlier one; the flag stays true either way.
						switch ( suppliesData.labelCode )
						{
							case Com.HP.HPXML.Mapper.UiElementMapper.UiConsumableLabelCodes.UI_CONSUMABLE_LABEL_CODE_BLACK:
								{
									_ssp_black = new SuppliesStatusProcessor( device, suppliesData );
									_blackSupported = true;
								}
								break;

							case Com.HP.HPXML.Mapper.UiElementMapper.UiConsumableLabelCodes.UI_CONSUMABLE_LABEL_CODE_CYAN:
								{
									_ssp_cyan = new SuppliesStatusProcessor( device, suppliesData );
									_cyanSupported = true;
								}
								break;

							case Com.HP.HPXML.Mapper.UiElementMapper.UiConsumableLabelCodes.UI_CONSUMABLE_LABEL_CODE_MAGENTA:
								{
									_ssp_magenta = new SuppliesStatusProcessor( device, suppliesData );
									_magentaSupported = true;
								}
								break;

							case Com.HP.HPXML.Mapper.UiElementMapper.UiConsumableLabelCodes.UI_CONSUMABLE_LABEL_CODE_YELLOW:
								{
									_ssp_yellow = new SuppliesStatusProcessor( device, suppliesData );
									_yellowSupported = true;
								}
								break;

							// Records with any other label code are neither stored nor logged
							// beyond the lines above, so they leave no trace in this object.
							default:
								break;
						}
					}
				}
			}
			else
			{
				DebugOutput.WriteLine( "SuppliesStatusArrayProcessor() SuppliesStatusData.Length = 0 ", 3 );
			}
		}
						
		/// <summary>
		/// Reports whether a black record was present in the constructor's array; it cannot change
		/// afterwards.
		/// </summary>
		public bool BlackSupported
		{
			get
			{
				return _blackSupported;
			}
		}
		
		public bool CyanSupported
		{
			get
			{
				return _cyanSupported;
			}
		}
		
		public bool MagentaSupported
		{
			get
			{
				return _magentaSupported;
			}
		}
		
		public bool YellowSupported
		{
			get
			{
				return _yellowSupported;
			}
		}
						
		/// <summary>
		/// Calls the same processor method as BlackApproximatePagesRemainingString, so the two
		/// always return the same string.
		/// </summary>
		public String BlackSupplyPagesRemaining
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Reads straight from the wrapped record rather than from a processor method, so it
		/// returns whatever the record holds, including null.
		/// </summary>
		public String BlackSupplyPartNumber
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.SuppliesData.partNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String BlackSelectibilityNumber
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.SuppliesData.selectibilityNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		/// <summary>
		/// The level text comes from the processor, which derives it from the record it was built
		/// with.
		/// </summary>
		public String BlackSupplyLevelString
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.getSupplyLevelString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String BlackApproximatePagesRemainingString
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// The &amp;&amp; short-circuits, so when the flag is false the processor is never touched
		/// and the result is false rather than an exception.
		/// </summary>
		public bool BlackShowSliverGasGage
		{
			get
			{
				return ( _blackSupported && _ssp_black.showSliverGasGage() );
			}
		}
		
		public bool BlackShowNormalGasGage
		{
			get
			{
				return ( _blackSupported && _ssp_black.showNormalGasGage() );
			}
		}
		
		/// <summary>
		/// Like the other boolean getters, an unsupported colour yields false, which a caller
		/// cannot tell apart from a supported cartridge reporting false.
		/// </summary>
		public bool BlackGatheringData
		{
			get
			{
				return ( _blackSupported && _ssp_black.GatheringData );
			}
		}
						
		public bool BlackApproximateValueShown
		{
			get
			{
				return ( _blackSupported && _ssp_black.ApproximateValueShown );
			}
		}
		
		public bool BlackPercentAfterEstimatedPagesShown
		{
			get
			{
				return ( _blackSupported && _ssp_black.PercentAfterEstimatedPagesShown );
			}
		}
		
		/// <summary>
		/// With no black record the fallback is UI_CONSUMABLES_ESTIMATED, not a separate unknown
		/// state.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState BlackMeasuredQuantityState
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.MeasuredQuantityState;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState.UI_CONSUMABLES_ESTIMATED;
				}
			}
		}
		
		/// <summary>
		/// A missing black cartridge is reported as UI_ALERT_SEVERITY_SEVERE, so display code sees
		/// an absent colour as the most serious alert level.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity BlackStateSeverity
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.StateSeverity;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_SEVERE;
				}
			}
		}
		
		/// <summary>
		/// Falls back to UI_OCV_AUTHENTICATION_STATUS_NONE when no black record was supplied.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus BlackOcvStatus
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.OcvStatus;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus.UI_OCV_AUTHENTICATION_STATUS_NONE;
				}
			}
			
			// The setter has no flag check, so it writes through to _ssp_black and needs a black
			// record to have been supplied.
			set
			{
				_ssp_black.OcvStatus = value;
			}
		}

		/// <summary>
		/// Reads _ssp_black without a flag check, so it relies on BlackSupported being true.
		/// </summary>
		public bool BlackAlertAcknowlegementForGenuineHP
		{
			get
			{
				return _ssp_black.NeedHPGenuineAck;
			}
		}
		
		public String BlackCartridgeModelInformation
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.cartridgeModelInformation;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String BlackCartridgeLife
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.cartridgeLife;
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// DateTime cannot be null, so there is no fallback branch; the getter reads _ssp_black
		/// directly and needs a black record.
		/// </summary>
		public System.DateTime BlackCartridgeManufacturerDate
		{
			get
			{
				return _ssp_black.cartridgeManufacturerDate;
			}
		}
		
		public String BlackCartridgeSignature
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.cartridgeSignature;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String BlackCartridgeSerialNumber
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.cartridgeSerialNumber;
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Brand comes from the raw record; UI_CONSUMABLES_BRAND_OPTIONS_NONE stands in when black
		/// is absent.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions BlackCartridgeBrand
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.SuppliesData.brandOption;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions.UI_CONSUMABLES_BRAND_OPTIONS_NONE;
				}
			}
		}
		
		/// <summary>
		/// An absent black cartridge reports UI_CONSUMABLES_AUTHORIZATION_STATE_OKAY, the same
		/// value a present and authorized one may return, so callers should check BlackSupported
		/// first.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState BlackCartridgeState
		{
			get
			{
				if ( _blackSupported )
				{
					return _ssp_black.SuppliesData.state;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState.UI_CONSUMABLES_AUTHORIZATION_STATE_OKAY;
				}
			}
		}

		/// <summary>
		/// The cyan members mirror the black ones member for member, guarded by _cyanSupported and
		/// reading _ssp_cyan.
		/// </summary>
		public String CyanSupplyPagesRemaining
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String CyanSupplyPartNumber
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.SuppliesData.partNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String CyanSelectibilityNumber
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.SuppliesData.selectibilityNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String CyanSupplyLevelString
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.getSupplyLevelString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String CyanApproximatePagesRemainingString
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Short-circuit guard as with black: false is returned without touching a null _ssp_cyan.
		/// </summary>
		public bool CyanShowSliverGasGage
		{
			get
			{
				return ( _cyanSupported && _ssp_cyan.showSliverGasGage() );
			}
		}
		
		public bool CyanShowNormalGasGage
		{
			get
			{
				return ( _cyanSupported && _ssp_cyan.showNormalGasGage() );
			}
		}
		
		public bool CyanGatheringData
		{
			get
			{
				return ( _cyanSupported && _ssp_cyan.GatheringData );
			}
		}
						
		public bool CyanApproximateValueShown
		{
			get
			{
				return ( _cyanSupported && _ssp_cyan.ApproximateValueShown );
			}
		}
		
		public bool CyanPercentAfterEstimatedPagesShown
		{
			get
			{
				return ( _cyanSupported && _ssp_cyan.PercentAfterEstimatedPagesShown );
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState CyanMeasuredQuantityState
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.MeasuredQuantityState;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState.UI_CONSUMABLES_ESTIMATED;
				}
			}
		}
		
		/// <summary>
		/// Same SEVERE fallback as black when cyan is absent.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity CyanStateSeverity
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.StateSeverity;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_SEVERE;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus CyanOcvStatus
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.OcvStatus;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus.UI_OCV_AUTHENTICATION_STATUS_NONE;
				}
			}
			
			// Unguarded write to _ssp_cyan, so this needs CyanSupported to be true.
			set
			{
				_ssp_cyan.OcvStatus = value;
			}
		}

		/// <summary>
		/// No flag check here; reading it assumes a cyan record was supplied.
		/// </summary>
		public bool CyanAlertAcknowlegementForGenuineHP
		{
			get
			{
				return _ssp_cyan.NeedHPGenuineAck;
			}
		}
		
		public String CyanCartridgeModelInformation
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.cartridgeModelInformation;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String CyanCartridgeLife
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.cartridgeLife;
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable return with no guard, so it reads _ssp_cyan directly.
		/// </summary>
		public System.DateTime CyanCartridgeManufacturerDate
		{
			get
			{
				return _ssp_cyan.cartridgeManufacturerDate;
			}
		}
		
		public String CyanCartridgeSignature
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.cartridgeSignature;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String CyanCartridgeSerialNumber
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.cartridgeSerialNumber;
				}
				else
				{
					return null;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions CyanCartridgeBrand
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.SuppliesData.brandOption;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions.UI_CONSUMABLES_BRAND_OPTIONS_NONE;
				}
			}
		}
		
		/// <summary>
		/// OKAY fallback when cyan is absent, matching the other colours.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState CyanCartridgeState
		{
			get
			{
				if ( _cyanSupported )
				{
					return _ssp_cyan.SuppliesData.state;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState.UI_CONSUMABLES_AUTHORIZATION_STATE_OKAY;
				}
			}
		}

		/// <summary>
		/// The magenta members repeat the same pattern, using _magentaSupported and _ssp_magenta.
		/// </summary>
		public String MagentaSupplyPagesRemaining
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String MagentaSupplyPartNumber
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.SuppliesData.partNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String MagentaSelectibilityNumber
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.SuppliesData.selectibilityNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String MagentaSupplyLevelString
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.getSupplyLevelString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String MagentaApproximatePagesRemainingString
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Returns false without calling the processor when magenta is absent.
		/// </summary>
		public bool MagentaShowSliverGasGage
		{
			get
			{
				return ( _magentaSupported && _ssp_magenta.showSliverGasGage() );
			}
		}
		
		public bool MagentaShowNormalGasGage
		{
			get
			{
				return ( _magentaSupported && _ssp_magenta.showNormalGasGage() );
			}
		}
		
		public bool MagentaGatheringData
		{
			get
			{
				return ( _magentaSupported && _ssp_magenta.GatheringData );
			}
		}
						
		public bool MagentaApproximateValueShown
		{
			get
			{
				return ( _magentaSupported && _ssp_magenta.ApproximateValueShown );
			}
		}
		
		public bool MagentaPercentAfterEstimatedPagesShown
		{
			get
			{
				return ( _magentaSupported && _ssp_magenta.PercentAfterEstimatedPagesShown );
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState MagentaMeasuredQuantityState
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.MeasuredQuantityState;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState.UI_CONSUMABLES_ESTIMATED;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity MagentaStateSeverity
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.StateSeverity;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_SEVERE;
				}
			}
		}
		
		/// <summary>
		/// NONE fallback when magenta is absent; the setter below has no such guard.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus MagentaOcvStatus
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.OcvStatus;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus.UI_OCV_AUTHENTICATION_STATUS_NONE;
				}
			}
			
			// Writes through to _ssp_magenta with no flag check.
			set
			{
				_ssp_magenta.OcvStatus = value;
			}
		}

		/// <summary>
		/// Reads _ssp_magenta unguarded.
		/// </summary>
		public bool MagentaAlertAcknowlegementForGenuineHP
		{
			get
			{
				return _ssp_magenta.NeedHPGenuineAck;
			}
		}
		
		public String MagentaCartridgeModelInformation
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.cartridgeModelInformation;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String MagentaCartridgeLife
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.cartridgeLife;
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Unguarded, like the other manufacturer-date getters.
		/// </summary>
		public System.DateTime MagentaCartridgeManufacturerDate
		{
			get
			{
				return _ssp_magenta.cartridgeManufacturerDate;
			}
		}
		
		public String MagentaCartridgeSignature
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.cartridgeSignature;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String MagentaCartridgeSerialNumber
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.cartridgeSerialNumber;
				}
				else
				{
					return null;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions MagentaCartridgeBrand
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.SuppliesData.brandOption;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions.UI_CONSUMABLES_BRAND_OPTIONS_NONE;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState MagentaCartridgeState
		{
			get
			{
				if ( _magentaSupported )
				{
					return _ssp_magenta.SuppliesData.state;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState.UI_CONSUMABLES_AUTHORIZATION_STATE_OKAY;
				}
			}
		}

		/// <summary>
		/// The yellow members follow the same layout with _yellowSupported and _ssp_yellow; this
		/// returns the same value as YellowApproximatePagesRemainingString.
		/// </summary>
		public String YellowSupplyPagesRemaining
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String YellowSupplyPartNumber
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.SuppliesData.partNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String YellowSelectibilityNumber
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.SuppliesData.selectibilityNumber;
				}
				else
				{
					return null;
				}
			}
		}
				
		public String YellowSupplyLevelString
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.getSupplyLevelString();
				}
				else
				{
					return null;
				}
			}
		}
		
		public String YellowApproximatePagesRemainingString
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.getApproximatePagesRemainingString();
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// The &amp;&amp; keeps this from calling into a null _ssp_yellow.
		/// </summary>
		public bool YellowShowSliverGasGage
		{
			get
			{
				return ( _yellowSupported && _ssp_yellow.showSliverGasGage() );
			}
		}
		
		public bool YellowShowNormalGasGage
		{
			get
			{
				return ( _yellowSupported && _ssp_yellow.showNormalGasGage() );
			}
		}
		
		public bool YellowGatheringData
		{
			get
			{
				return ( _yellowSupported && _ssp_yellow.GatheringData );
			}
		}
						
		public bool YellowApproximateValueShown
		{
			get
			{
				return ( _yellowSupported && _ssp_yellow.ApproximateValueShown );
			}
		}
		
		public bool YellowPercentAfterEstimatedPagesShown
		{
			get
			{
				return ( _yellowSupported && _ssp_yellow.PercentAfterEstimatedPagesShown );
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState YellowMeasuredQuantityState
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.MeasuredQuantityState;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesMeasuredQuantityState.UI_CONSUMABLES_ESTIMATED;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity YellowStateSeverity
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.StateSeverity;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_SEVERE;
				}
			}
		}
		
		/// <summary>
		/// NONE fallback for an absent yellow cartridge in the getter only.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus YellowOcvStatus
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.OcvStatus;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.OCVAuthenticationStatus.UI_OCV_AUTHENTICATION_STATUS_NONE;
				}
			}
			
			// Unguarded write; requires a yellow record to have been supplied.
			set
			{
				_ssp_yellow.OcvStatus = value;
			}
		}

		/// <summary>
		/// Reads _ssp_yellow with no flag check.
		/// </summary>
		public bool YellowAlertAcknowlegementForGenuineHP
		{
			get
			{
				return _ssp_yellow.NeedHPGenuineAck;
			}
		}
		
		public String YellowCartridgeModelInformation
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.cartridgeModelInformation;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String YellowCartridgeLife
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.cartridgeLife;
				}
				else
				{
					return null;
				}
			}
		}
		
		public System.DateTime YellowCartridgeManufacturerDate
		{
			get
			{
				// Reads _ssp_yellow directly; DateTime has no null to fall back on.
				return _ssp_yellow.cartridgeManufacturerDate;
			}
		}
		
		public String YellowCartridgeSignature
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.cartridgeSignature;
				}
				else
				{
					return null;
				}
			}
		}
		
		public String YellowCartridgeSerialNumber
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.cartridgeSerialNumber;
				}
				else
				{
					return null;
				}
			}
		}
		
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions YellowCartridgeBrand
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.SuppliesData.brandOption;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesBrandOptions.UI_CONSUMABLES_BRAND_OPTIONS_NONE;
				}
			}
		}
		
		/// <summary>
		/// Authorization state comes straight from the yellow record, with OKAY as the
		/// absent-colour fallback.
		/// </summary>
		public Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState YellowCartridgeState
		{
			get
			{
				if ( _yellowSupported )
				{
					return _ssp_yellow.SuppliesData.state;
				}
				else
				{
					return Com.HP.HPXML.Mapper.UiElementMapper.UiConsumablesAuthorizationState.UI_CONSUMABLES_AUTHORIZATION_STATE_OKAY;
				}
			}
		}
		
		/// <summary>
		/// Returns the device passed to the constructor, which is the same device each colour's
		/// processor was built with.
		/// </summary>
		public ClientDevice Device
		{
			get
			{
				return _device;
			}
		}

	} // class end

} // namespace end
