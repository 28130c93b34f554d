/*
 * Turns one supply's status data into display values: a level label, an approximate
 * pages-remaining text, which gauge style to draw, an alert severity and a cartridge title.
 * Localized text comes from the device view processor's string factory.
 * getApproximatePagesRemainingString also records side flags (gathering data, approximate value
 * shown, percent shown after estimated pages), and the matching properties report those flags for
 * its last call. The OCV status and the genuine-supply acknowledgement flag are held here for
 * callers to read and set.
 */
using System;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML.Mapper;
using static Com.HP.HPXML.Mapper.UiElementMapper;

namespace Com.HP.App.HPAppTools
{
	public class SuppliesStatusProcessor
	{
		#region Members
		private Com.HP.App.HPToolkit.HPDevice.ClientDevice _device;
		private Com.HP.App.HPToolkit.StringFactory _sf;
		private SuppliesStatusData _suppliesData;
		private bool _gatheringData = false;
		private bool _approximateValueShown = false;
		private bool _percentAfterEstimatedPagesShown = false;
		private OCVAuthenticationStatus _ocvStatus = OCVAuthenticationStatus.Unknown;
		private bool _needHPGenuineAck;
		#endregion

		#region Constructor
		/// <summary>
		/// The device must hold a ViewProcessor under that key, because the cast and the
		/// StringFactory lookup happen here. suppliesData may be null, which changes only the log
		/// output and leaves NeedHPGenuineAck false.
		/// </summary>
		public SuppliesStatusProcessor(Com.HP.App.HPToolkit.HPDevice.ClientDevice device, SuppliesStatusData suppliesData)
		{
			_device = device;
			_suppliesData = suppliesData;
			DebugOutput.WriteLine("SuppliesStatusProcessor() entered...", 3);
            

            if (suppliesData != null)
            {

                DebugOutput.WriteLine("SuppliesStatusProcessor() suppliesData = " + suppliesData.ToString(), 3);
                DebugOutput.WriteLine("                                         " + suppliesData.DetailsToString(), 3);
            }
            else
            {
                DebugOutput.WriteLine("SuppliesStatusProcessor() suppliesData = null ", 3);
            }

			ViewProcessor viewProcessor = (ViewProcessor) _device["ViewProcessor"];
			_sf = viewProcessor.StringFactory;
			_gatheringData = false;
			_approximateValueShown = false;
			_percentAfterEstimatedPagesShown = false;
			_ocvStatus = OCVAuthenticationStatus.Unknown;
			_needHPGenuineAck = suppliesData != null && suppliesData.NeedHPGenuineAck;
		}
		#endregion

		/// <summary>
		/// VeryLow and UltraLow share one label, and any state not listed yields an empty string
		/// rather than null.
		/// </summary>
		public string getSupplyLevelString()
		{
			string supplyLevel;
			switch (_suppliesData.measuredQuantityState)
			{
				case UiConsumablesMeasuredQuantityState.Low:
					supplyLevel = _sf.GetString("res_supplyLevel_low");
					break;
				case UiConsumablesMeasuredQuantityState.VeryLow:
				case UiConsumablesMeasuredQuantityState.UltraLow:
					supplyLevel = _sf.GetString("res_supplyLevel_veryLow");
					break;
				case UiConsumablesMeasuredQuantityState.OK:
					supplyLevel = _sf.GetString("res_supplyLevel_normal");
					break;
				case UiConsumablesMeasuredQuantityState.Depleted:
					supplyLevel = _sf.GetString("res_supplyLevel_replace");
					break;
				default:
					supplyLevel = "";
					break;
			}
			return supplyLevel;
		}

		/// <summary>
		/// Returns null when there is no supplies data and an empty string for an unauthorized
		/// supply. Each call first clears the three display flags, then sets them for the branch
		/// taken. With estimated capacity, pages and percent all supported, more than 80 percent
		/// shows a lower bound taken from capacity. Under 50 pages shows a less-than-50 text, and
		/// otherwise the page count is rounded down to a multiple of 50.
		/// </summary>
		public string getApproximatePagesRemainingString()
		{
			string approxPagesRemaining = null;
			if (_suppliesData != null)
			{
				_gatheringData = false;
				_approximateValueShown = false;
				_percentAfterEstimatedPagesShown = false;

				if (((_suppliesData.state).Equals(UiConsumablesAuthorizationState.NotAuthorized)))
				{
					approxPagesRemaining = "";
				}
                else
                if (_suppliesData.consumableEstimatedPagesSupported == true &&
                    _suppliesData.pagesRemainingSupported == true &&
                    _suppliesData.percentRemainingSupported == true)
				{

                    decimal percentRemaining = _suppliesData.percentRemaining;
					int totalPageCapacity = _suppliesData.consumableEstimatedPages;
					// For example, 1000 pages gives 800, shown as "greater than 800".
					int eightyPercentPageCapacity = (int)(totalPageCapacity * 0.80);
					int pagesRemaining = _suppliesData.pagesRemaining;

					if (percentRemaining > 80)
					{
						string format = _sf.GetString("res_greater_than_number");
						approxPagesRemaining = String.Format(format, RoundToNearest50(eightyPercentPageCapacity));
						_approximateValueShown = true;
						_percentAfterEstimatedPagesShown = true;
					}
					else if (pagesRemaining < 50)
					{
						string format = _sf.GetString("res_less_than_number");
						approxPagesRemaining = String.Format(format, 50);
						_approximateValueShown = true;
					}
					else
					{
						// For example, 437 remaining pages are shown as 400.
						int roundedPagesRemaining = RoundToNearest50(_suppliesData.pagesRemaining);
						approxPagesRemaining = Convert.ToString(roundedPagesRemaining);
						_approximateValueShown = true;
					}
                }
                else if (_suppliesData.percentRemaining > 80)
                {
                    approxPagesRemaining = _sf.GetString("res_Gathering_data_star2");
                    _gatheringData = true;
                    _approximateValueShown = true;
                }
				else if (_suppliesData.pagesRemainingSupported == true) 
				{
					// Zero pages shows the -- placeholder without marking the value approximate. A
					// count of 1 uses a resource text, and larger counts are shown unrounded.
					if (_suppliesData.pagesRemaining == 0)
					{
						approxPagesRemaining = "--";
					}
					else
						if (_suppliesData.pagesRemaining == 1)
						{
							approxPagesRemaining = _sf.GetString("res_lt_fifty_long");
							_approximateValueShown = true;

						}
						else
						{
							approxPagesRemaining = Convert.ToString(_suppliesData.pagesRemaining);
							_approximateValueShown = true;
						}
				}
				else
				{
					approxPagesRemaining = "--";
				}

			}

			return approxPagesRemaining;
		}

		/// <summary>
		/// Drops the remainder modulo 50, so 449 becomes 400 and 50 stays 50.
		/// </summary>
		private int RoundToNearest50(int num)
		{
			int remainder = num % 50;
			int roundedDown = num - remainder;
			return roundedDown;
		}

		/// <summary>
		/// True only for VeryLow, UltraLow and Depleted, and false when there is no supplies data.
		/// </summary>
		public bool showSliverGasGage()
		{
			bool showSliverGage = false;
			if (_suppliesData != null)
			{
				switch (_suppliesData.measuredQuantityState)
				{
					case UiConsumablesMeasuredQuantityState.VeryLow:
					case UiConsumablesMeasuredQuantityState.Depleted:
					case UiConsumablesMeasuredQuantityState.UltraLow:
						showSliverGage = true;
						break;
					default:
						break;
				}
			}
			return showSliverGage;
		}

		/// <summary>
		/// Requires percent-remaining support. After that, either a LifeOver authorization state or
		/// an OK or Low quantity state makes the result true. The switch never clears a true
		/// already set by LifeOver.
		/// </summary>
		public bool showNormalGasGage()
		{
			bool showNormalGage = false;
			if ((_suppliesData != null) && _suppliesData.percentRemainingSupported == true)
			{
				UiConsumablesAuthorizationState state = _suppliesData.state;
				if (state == UiConsumablesAuthorizationState.LifeOver)
				{
					showNormalGage = true;
				}
				switch (_suppliesData.measuredQuantityState)
				{
					case UiConsumablesMeasuredQuantityState.OK:
					case UiConsumablesMeasuredQuantityState.Low:
						showNormalGage = true;
						break;
					default:
						break;
				}
			}

			return showNormalGage;
		}

		#region Properties
		public SuppliesStatusData SuppliesData
		{
			get 
			{ 
				return _suppliesData; 
			}
		}

		/// <summary>
		/// Also turns true on read when percent remaining is above 80, even if no pages-remaining
		/// text was built. It then stays true until the next getApproximatePagesRemainingString
		/// call clears it.
		/// </summary>
		public Boolean GatheringData
		{
			get
			{
				if (_gatheringData == false && _suppliesData.percentRemaining > 80)
				{
					_gatheringData = true;
				}
				return _gatheringData;
			}
		}

		public Boolean ApproximateValueShown
		{
			get { return _approximateValueShown; }
		}

		public Boolean PercentAfterEstimatedPagesShown
		{
			get { return _percentAfterEstimatedPagesShown; }
		}


		public UiConsumablesMeasuredQuantityState MeasuredQuantityState
		{
			get { return _suppliesData.measuredQuantityState; }
		}
		
		
		/// <summary>
		/// Starts as Unknown and is changed only by callers; nothing in this class derives it.
		/// </summary>
		public OCVAuthenticationStatus OcvStatus
		{
			get { return _ocvStatus; }
			set { _ocvStatus = value; }
		}

		/// <summary>
		/// Seeded from the supplies data in the constructor and settable afterwards without
		/// touching that data.
		/// </summary>
		public Boolean NeedHPGenuineAck
		{
			get { return _needHPGenuineAck; }
			set { _needHPGenuineAck = value; }
		}

		public ClientDevice ClientDevice
		{
			get { return _device; }
		}

		public String cartridgeModelInformation
		{
			get { return _suppliesData.cartridgeModelInformation; }
		}

		public DateTime cartridgeManufacturerDate
		{
			get { return _suppliesData.cartridgeManufacturerDate; }
		}

		public String cartridgeLife
		{
			get { return _suppliesData.cartridgeLife; }
		}

		public String cartridgeSignature
		{
			get { return _suppliesData.cartridgeSignature; }
		}

		public String cartridgeSerialNumber
		{
			get { return _suppliesData.serialNumber; }
		}

		public UiConsumablesAuthorizationState cartridgeState
		{
			get { return _suppliesData.state; }
		}

		public UiAlertSeverity StateSeverity
		{
			get
			{
				switch (_suppliesData.measuredQuantityState)
				{
					case UiConsumablesMeasuredQuantityState.Depleted:
						return UiAlertSeverity.Critical;
					case UiConsumablesMeasuredQuantityState.VeryLow:
					case UiConsumablesMeasuredQuantityState.UltraLow:
						return UiAlertSeverity.Error;
					case UiConsumablesMeasuredQuantityState.Low:
						return UiAlertSeverity.Warning;
					case UiConsumablesMeasuredQuantityState.OK:
						return UiAlertSeverity.Informational;
					default:
						return UiAlertSeverity.Informational;
				}
			}
		}

		/// <summary>
		/// The used-ink state takes precedence over the generic brand, which takes precedence over
		/// the standard titles. A label code other than the four colors falls out of its switch and
		/// returns null.
		/// </summary>
		public string getCartridgeTitleString()
		{
			if ((_suppliesData.state).Equals(UiConsumablesAuthorizationState.OEMPrecOptAndInkUsed))
			{
				switch (_suppliesData.labelCode)
				{
					case UiConsumableLabelCodes.Black: return _sf.GetString("res_Used_Black_Cartridge");
					case UiConsumableLabelCodes.Cyan: return _sf.GetString("res_Used_Cyan_Cartridge");
					case UiConsumableLabelCodes.Magenta: return _sf.GetString("res_Used_Magenta_Cartridge");
					case UiConsumableLabelCodes.Yellow: return _sf.GetString("res_Used_Yellow_Cartridge");
				}
			}
			else if ((_suppliesData.brandOption).Equals(UiConsumablesBrandOptions.Generic))
			{
				switch (_suppliesData.labelCode)
				{
					case UiConsumableLabelCodes.Black: return _sf.GetString("res_event_NonHPBlackCartridge");
					case UiConsumableLabelCodes.Cyan: return _sf.GetString("res_event_NonHPCyanCartridge");
					case UiConsumableLabelCodes.Magenta: return _sf.GetString("res_event_NonHPMagentaCartridge");
					case UiConsumableLabelCodes.Yellow: return _sf.GetString("res_event_NonHPYellowCartridge");
				}
			}
			else
			{
				switch (_suppliesData.labelCode)
				{
					case UiConsumableLabelCodes.Black: return _sf.GetString("res_Black_Cartridge");
					case UiConsumableLabelCodes.Cyan: return _sf.GetString("res_Cyan_Cartridge");
					case UiConsumableLabelCodes.Magenta: return _sf.GetString("res_Magenta_Cartridge");
					case UiConsumableLabelCodes.Yellow: return _sf.GetString("res_Yellow_Cartridge");
				}
			}
			return null;
		}
		#endregion
	}
}
