/*
 * Holds everything one alert screen needs. The constructor fixes the alert table entry, its
 * severity and the marker colors. Callers then set the text, the link flags, the per-color supply
 * details and the display state. Add grows a short list of error codes and PopTop trims it from
 * the front, while ContainsThisCode and IsEqualTo query it. All four expect Add to have run at
 * least once. ContainsOneGenuineCartridge needs SSAP to be assigned first. IsTheSameAlert matches
 * tokens by alert ID and marker colors, not by error codes.
 */
namespace Com.HP.App.Alerts
{
	using System;
	using System.Collections;
	using Com.HP.HPXML;
	using Com.HP.App.HPTools.HPDebug;
	using HPDebug = Com.HP.App.HPTools.HPDebug;
	using Com.HP.App.HPAppTools;
	using Com.HP.HPXML.Mapper;
	using static Com.HP.HPXML.Mapper.UiElementMapper;

	/// <summary>
	/// This contains all of the data needed for an alert screen.
	/// </summary>
	public class AlertToken
	{
		/// <summary>
		/// Starts null; Add creates it on first use, and PopTop, ContainsThisCode, IsEqualTo and ErrorCodes
		/// see null until then.
		/// </summary>
		private short[] _errorCodes;
		private bool _haveShown = false;
		private bool _isShowing = false;
		private bool _fraudLinkPresent = false;
		private bool _orderSuppliesLinkPresent = false;
		private bool _suppliesStatusLinkPresent = false;
		private bool _returnAndRecyclingLinkPresent = false;
		private bool _suppliesOffersLinkPresent = false;
		private string _supplyPagesRemaining;
		private string _supplyPartNumber;
		private string _blackSupplyPagesRemaining;
		private string _blackSupplyPartNumber;
		private string _yellowSupplyPagesRemaining;
		private string _yellowSupplyPartNumber;
		private string _magentaSupplyPagesRemaining;
		private string _magentaSupplyPartNumber;
		private string _cyanSupplyPagesRemaining;
		private string _cyanSupplyPartNumber;
		private string _dynamicPicture;
		/// <summary>
		/// Starts as a three-slot array of nulls. AddStatusMessages replaces the whole array rather
		/// than filling these slots.
		/// </summary>
		private string[] _statusMessages;
		private string _severity;
		private string _helpLinkCode;

		private LEDMPopupAlert _ledmPopupAlert = null;
		private AlertInfo _info;
		private bool _ledmToken ;
		private AlertTableData _ledmErrorCode;
		private UiElementMapper.UiAlertSeverity _ledmSeverity;
		private SuppliesStatusArrayProcessor _ssap;
		private bool _isSupplyAlert = false;
		private string _sysTrayMessageString = null;
		/// <summary>
		/// Holds consumable label codes gathered by the constructor and by AddMarkerColor.
		/// IsTheSameAlert treats the list as unordered.
		/// </summary>
		private ArrayList _markerColors;
		/// <summary>
		/// Constructor
		/// </summary>
		public AlertToken(AlertTableData code, bool LEDM, UiElementMapper.UiAlertSeverity severity)
		{
			_ledmToken = LEDM;
			_statusMessages = new string[3];
			_ledmErrorCode = code;
			_ledmSeverity = severity;
			_helpLinkCode = null;
			_info = null;
			_markerColors = new ArrayList();
			// With a null code or no detail entries, the color list stays empty but not null.
			if (_ledmErrorCode != null && _ledmErrorCode.alertDetails != null)
			{
				foreach (AlertTableData.UiAlertsDetails uiAlert in _ledmErrorCode.alertDetails)
				{
					if (uiAlert._alertDetailsCategory == UiElementMapper.UiAlertDetailsCategory.UiConsumableLabelCode)
					{
						if (_markerColors == null)
						{
							_markerColors = new ArrayList();
						}
						// The detail data is cast straight to a label code. Unlike AddMarkerColor,
						// this path keeps UiConsumablesLabelNone if a detail carries it.
						_markerColors.Add((UiElementMapper.UiConsumableLabelCodes)uiAlert._alertDetailsData);
					}
				}
			}
		}

		public AlertTableData LedmErrorCode
		{
			get
			{
				return _ledmErrorCode;   
			}
		}

		public UiProductStatusAlertID ProductStatusAlertID
		{
			get
			{
				// Reads through the constructor's code, so a token built with a null code throws
				// here and in IsTheSameAlert.
				return _ledmErrorCode.productStatusAlertID;
			}
		}
		
		/// <summary>
		/// Checks black, cyan, magenta, then yellow, and returns on the first that is supported,
		/// genuine and authorized, and IXVEVO branded. SSAP must be set first or this throws.
		/// </summary>
		public bool ContainsOneGenuineCartridge()
		{
			if ((_ssap.BlackSupported) && 
				(_ssap.BlackCartridgeState == UiConsumablesAuthorizationState.UiConsumablesGenuineAndAuthorized) &&
				(_ssap.BlackCartridgeBrand == UiConsumablesBrandOptions.HPBranded))
			{
				HPDebug.DebugOutput.WriteLine("Black is genuine",3);
				return true ;
			}
            else if ((_ssap.CyanSupported) && 
				(_ssap.CyanCartridgeState == UiConsumablesAuthorizationState.UiConsumablesGenuineAndAuthorized) &&
				(_ssap.CyanCartridgeBrand == UiConsumablesBrandOptions.HPBranded))
			{
				HPDebug.DebugOutput.WriteLine("Cyan is genuine",3);
				return true;
			}
            else if ((_ssap.MagentaSupported) && 
				(_ssap.MagentaCartridgeState == UiConsumablesAuthorizationState.UiConsumablesGenuineAndAuthorized) &&
				(_ssap.MagentaCartridgeBrand == UiConsumablesBrandOptions.HPBranded))
			{
				HPDebug.DebugOutput.WriteLine("Magenta is genuine",3);
				return true;
			}
            else if ((_ssap.YellowSupported) && 
				(_ssap.YellowCartridgeState == UiConsumablesAuthorizationState.UiConsumablesGenuineAndAuthorized) &&
				(_ssap.YellowCartridgeBrand == UiConsumablesBrandOptions.HPBranded))
			{
				HPDebug.DebugOutput.WriteLine("Yellow is genuine",3);
				return true;
			}
			// Reached only when every color fails at least one of its three checks. An unsupported
			// color counts the same as a non-genuine one.
			HPDebug.DebugOutput.WriteLine("None pens are genuine", 3);
			return false;
		}

		/// <summary>
		/// True when both tokens share a product status alert ID and hold the same number of marker
		/// colors, each of ours also present in theirs. Order is ignored: {Cyan, Magenta} matches
		/// {Magenta, Cyan}.
		/// </summary>
		public bool IsTheSameAlert(AlertToken alert)
		{
			if (_ledmErrorCode.productStatusAlertID == alert.ProductStatusAlertID)
			{
				// The count check comes first, so a one-way containment test is enough for lists
				// of distinct colors. Example: {Cyan} against {Cyan, Magenta} fails here on 1
				// versus 2.
				if (_markerColors.Count == alert.MarkerColors.Count)
				{
					foreach (UiElementMapper.UiConsumableLabelCodes colorCode in _markerColors)
					{
						if (!alert.MarkerColors.Contains(colorCode))
							return false;
					}
					return true;
				}
				return false;
			}
			return false;
		}

		public ArrayList MarkerColors
		{
			get
			{
				return _markerColors;
			}
		}

		public UiElementMapper.UiAlertSeverity LedmSeverity
		{
			get
			{
				return _ledmSeverity;
			}
		}

		public bool isLedmToken
		{
			get
			{
				return _ledmToken;
			}
		}

		public SuppliesStatusArrayProcessor SSAP
		{
			get
			{
				return _ssap;
			}
			set
			{
				_ssap = value;
			}
		}

		public bool IsSupplyAlert
		{
			get
			{
				return _isSupplyAlert;
			}
			set
			{
				_isSupplyAlert = value;
			}
		}

		public string SysTrayMessageString
		{
			get
			{
				return _sysTrayMessageString;
			}
			set
			{
				_sysTrayMessageString = value;
			}
		}

		public AlertInfo AlertInfo
		{
			get
			{
				return _info;
			}
			set
			{
				_info = value;
			}
		}

		public LEDMPopupAlert LedmPopupAlert
		{
			get
			{
				return _ledmPopupAlert;
			}
			set
			{
				_ledmPopupAlert = value;
			}
		}

		/// <summary>
		/// Add new value to error code.
		/// </summary>
		public void Add(short code)
		{
			// The first call starts from an empty array, so the code list is null until Add runs.
			if (_errorCodes == null) _errorCodes = new short[0];
			// Copies into an array one longer and appends at the end. Example: [5, 7] plus 9 gives
			// [5, 7, 9].
			int newDim = _errorCodes.Length +1;
			short[] list = new short[newDim];
			for (int i=0; i<_errorCodes.Length; i++) list[i] = _errorCodes[i];
			list[newDim -1] = code;
			_errorCodes = list;
		}

		public void AddMarkerColor(UiElementMapper.UiConsumableLabelCodes labelCode)
		{
			if (_markerColors == null)
			{
				_markerColors = new ArrayList();
			}

			// UiConsumablesLabelNone is dropped here, so it never counts toward the IsTheSameAlert
			// comparison through this path.
			if (labelCode != UiElementMapper.UiConsumableLabelCodes.UiConsumablesLabelNone)
				_markerColors.Add(labelCode);
		}

		/// <summary>
		/// Drops the first code and shifts the rest down. Example: [5, 7, 9] becomes [7, 9]. Needs
		/// at least one stored code, because an empty list would ask for an array of length minus
		/// one.
		/// </summary>
		public void PopTop()
		{
			int newDim = _errorCodes.Length -1;
			short[] list = new short[newDim];
			int index = 0;
			for (int i=1; i<_errorCodes.Length; i++) 
			{
				list[index] = _errorCodes[i];
				index++;
			}
			_errorCodes = list;
		}

		/// <summary>
		/// Linear scan that stops at the first match. It needs Add to have run, because the list is
		/// dereferenced without a null check.
		/// </summary>
		public bool ContainsThisCode(short code)
		{
			bool retVal = false;
			for (int i=0; i<_errorCodes.Length; i++) 
			{
				short value = _errorCodes[i];	
				if (value == code) 
				{
					retVal = true;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Add new status messages to an array of status messages.
		/// </summary>
		public void AddStatusMessages(string[] input)
		{
			// Stores the caller's array itself, so later changes the caller makes to it show
			// through StatusMessages.
			_statusMessages = input;
		}


		/// <summary>
		/// HelpMessage is used to indicate a help link is available when this alert comes up
		/// </summary>
		public bool HelpMessage
		{
			get; set;
		}

		public string DetailConditionBody
		{
			get; set;
		}

		public bool ConsumableEstimatedPagesSupported
		{
			get; set;
		}

		/// <summary>
		/// Is the byte array equal to the one this toke stores.
		/// </summary>
		public bool IsEqualTo(short[] compareCodes)
		{
			// Order matters and lengths must match: [1, 2] equals [1, 2] but not [2, 1]. A null
			// argument gives false.
			bool isEqual = false;
			if (compareCodes != null)
			{
				if (compareCodes.Length == _errorCodes.Length)
				{
					// The flag is only set inside the loop, so two empty arrays compare as not
					// equal.
					bool equalForLoop = false;
					for (int i=0; i<compareCodes.Length; i++) 
					{
						if (compareCodes[i] == _errorCodes[i]) 
						{
							equalForLoop = true;
						} 
						else 
						{
							equalForLoop = false;
							break;
						}
					}
					if (equalForLoop) 
					{
						isEqual = true;
					}
				}
			}
			return isEqual;
		}

		public short[] ErrorCodes
		{
			get
			{
				return _errorCodes;
			}
		}

		/// <summary>
		/// The supply values in this group are kept as plain strings with no parsing or checking. A
		/// null means the value was never set.
		/// </summary>
		public string SupplyPagesRemaining
		{
			get
			{
				return _supplyPagesRemaining;
			}
			set	
			{
				_supplyPagesRemaining = value;
			}
		}

		public string SupplyPartNumber
		{
			get
			{
				return _supplyPartNumber;
			}
			set	
			{
				_supplyPartNumber = value;
			}
		}

        public string SupplyPercentageRemaining { get; set; }

		public string BlackSupplyPagesRemaining
		{
			get
			{
				return _blackSupplyPagesRemaining;
			}
			set	
			{
				_blackSupplyPagesRemaining = value;
			}
		}

		public string BlackSupplyPartNumber
		{
			get
			{
				return _blackSupplyPartNumber;
			}
			set	
			{
				_blackSupplyPartNumber = value;
			}
		}

		public string YellowSupplyPagesRemaining
		{
			get
			{
				return _yellowSupplyPagesRemaining;
			}
			set	
			{
				_yellowSupplyPagesRemaining = value;
			}
		}

		public string YellowSupplyPartNumber
		{
			get
			{
				return _yellowSupplyPartNumber;
			}
			set	
			{
				_yellowSupplyPartNumber = value;
			}
		}

		public string MagentaSupplyPagesRemaining
		{
			get
			{
				return _magentaSupplyPagesRemaining;
			}
			set	
			{
				_magentaSupplyPagesRemaining = value;
			}
		}

		public string MagentaSupplyPartNumber
		{
			get
			{
				return _magentaSupplyPartNumber;
			}
			set	
			{
				_magentaSupplyPartNumber = value;
			}
		}

		public string CyanSupplyPagesRemaining
		{
			get
			{
				return _cyanSupplyPagesRemaining;
			}
			set	
			{
				_cyanSupplyPagesRemaining = value;
			}
		}

		public string CyanSupplyPartNumber
		{
			get
			{
				return _cyanSupplyPartNumber;
			}
			set	
			{
				_cyanSupplyPartNumber = value;
			}
		}

		public string DynamicPicture
		{
			get
			{
				return _dynamicPicture;
			}
			set	
			{
				_dynamicPicture = value;
			}
		}

		/// <summary>
		/// HaveShown and IsShowing are set only by callers. Nothing in this class changes them.
		/// </summary>
		public bool HaveShown 
		{
			get 
			{
				return _haveShown;
			} 
			set	
			{
				_haveShown = value;
			}
		}

		public bool IsShowing 
		{
			get 
			{
				return _isShowing;
			} 
			set	
			{
				_isShowing = value;
			}
		}

		public bool FraudLinkPresent 
		{
			get 
			{
				return _fraudLinkPresent;
			} 
			set	
			{
				_fraudLinkPresent = value;
			}
		}

		public bool OrderSuppliesLinkPresent
		{
			get 
			{
				return _orderSuppliesLinkPresent;
			} 
			set	
			{
				_orderSuppliesLinkPresent = value;
			}
		}

        
		public bool SuppliesStatusLinkPresent
		{
			get 
			{
				return _suppliesStatusLinkPresent;
			} 
			set	
			{
				_suppliesStatusLinkPresent = value;
			}
		}

		public bool ReturnAndRecyclingLinkPresent
		{
			get 
			{
				return _returnAndRecyclingLinkPresent;
			} 
			set	
			{
				_returnAndRecyclingLinkPresent = value;
			}
		}

		public bool SuppliesOffersLinkPresent
		{
			get 
			{
				return _suppliesOffersLinkPresent;
			} 
			set	
			{
				_suppliesOffersLinkPresent = value;
			}
		}

		/// <summary>
		/// Read-only here. It is replaced only through AddStatusMessages.
		/// </summary>
		public string[] StatusMessages 
		{
			get 
			{
				return _statusMessages;
			} 
		}

		public string Severity 
		{
			get 
			{
				return _severity;
			}
			set	
			{
				_severity = value;
			}
		}

		/// <summary>
		/// The constructor sets this to null, and it stays null until a caller assigns it.
		/// </summary>
		public string HelpLinkCode 
		{
			get 
			{
				return _helpLinkCode;
			}
			set	
			{
				_helpLinkCode = value;
			}
		}

	}
}
