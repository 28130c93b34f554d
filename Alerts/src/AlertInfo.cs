/*
 * AlertInfo holds the data for one alert: device identity, text in several lengths, URLs with
 * their link text, resource keys, severity, show timing, and supply figures. Almost every property
 * is a plain get/set over a backing field, with no checks and no links between properties, so each
 * value must be set on its own. CPLanguage is the only getter that changes what it returns. The
 * constructor gives the class its start state, and CPLanguage must be set before it is read.
 */
namespace Com.HP.App.Alerts
{
	using System;
	using static Com.HP.HPXML.Mapper.UiElementMapper;

	/// <summary>
	/// Description of AlertInfo.
	/// </summary>
	public class AlertInfo
	{
		/// <summary>
		/// A TonerLowPercent of -1 means no percentage has been set; 0 would be a real value.
		/// </summary>
		public AlertInfo()
		{
			// Zero and false are already the field defaults, so the toner line below is the only
			// one that changes the start state.
			status = 0;
			_repopup = false;
            tonerLowPercent = -1;
		}

		private int status;
		/// <summary>
		/// Any int is stored as given, with no range check.
		/// </summary>
		public int Status
		{
			get { return status; }
			set { status = value; }
		}


		/// <summary>
		/// The enum severity is kept apart from the string Severity and SeverityText, and setting
		/// one never updates the others.
		/// </summary>
		private UiAlertSeverity _ledmSeverity;
		public UiAlertSeverity LedmSeverity
		{
			get
			{
				return _ledmSeverity;
			}
			set
			{
				_ledmSeverity = value;
			}
		}


		private bool _supplyAlert;
		public bool IsSupplyAlert
		{
			get
			{
				return _supplyAlert;
			}
			set
			{
				_supplyAlert = value;
			}
		}

		/// <summary>
		/// Starts as a zero span rather than unset, and any value, even a negative one, is stored
		/// as given.
		/// </summary>
		private TimeSpan _timeSpanTillShow = System.TimeSpan.FromSeconds(0);
		public TimeSpan TimeSpanTillShow
		{
			get
			{
				return _timeSpanTillShow;
			}
			set
			{
				_timeSpanTillShow = value;
			}
		}

		/// <summary>
		/// The default DateTime (MinValue) stands for no specific show time.
		/// </summary>
		private DateTime _specificTimeToShow = new DateTime();
		public DateTime SpecificTimeToShow
		{
			get
			{
				return _specificTimeToShow;
			}
			set
			{
				_specificTimeToShow = value;
			}
		}

		private bool _showSuppliesOffersLink;
		public bool ShowSuppliesOffersLink
		{
			get
			{
				return _showSuppliesOffersLink;
			}
			set
			{
				_showSuppliesOffersLink = value;
			}
		}

		private bool _repopup;
		public bool Repopup
		{
			get
			{
				return _repopup;
			}
			set
			{
				_repopup = value;
			}
		}

		private int id;
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// The device and text strings start null and nothing here fills them, so readers must
		/// allow for null.
		/// </summary>
		private string devAddress;
		public string DevAddress
		{
			get { return devAddress; }
			set { devAddress = value; }
		}

		private string devModel;
		public string DevModel
		{
			get { return devModel; }
			set { devModel = value; }
		}

		private string friendlyName;
		public string FriendlyName
		{
			get { return friendlyName; }
			set { friendlyName = value; }
		}		

		/// <summary>
		/// The setter keeps the caller's array itself, so later changes to that array show through
		/// this property.
		/// </summary>
		private string[] friendlyNames;
		public string[] FriendlyNames
		{
			get { return friendlyNames; }
			set { friendlyNames = value; }
		}		

		private string orderSuppliesURLText;
		public string OrderSuppliesURLText
		{
			get { return orderSuppliesURLText; }
			set { orderSuppliesURLText = value; }
		}

		/// <summary>
		/// Each URL and its display text are separate fields, so setting one leaves the other
		/// unchanged.
		/// </summary>
		private string orderSuppliesURL;
		public string OrderSuppliesURL
		{
			get { return orderSuppliesURL; }
			set { orderSuppliesURL = value; }
		}


		private string helpURLText;
		public string HelpURLText
		{
			get { return helpURLText; }
			set { helpURLText = value; }
		}

		/// <summary>
		/// HelpLocation is an auto-property beside HelpURL and HelpURLText, and none of the three
		/// is derived from another.
		/// </summary>
		public string HelpLocation {get; set;}

		private string helpURL;
		public string HelpURL
		{
			get { return helpURL; }
			set { helpURL = value; }
		}

		private string description;
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		private string shortDescription;
		public string ShortDescription
		{
			get { return shortDescription; }
			set { shortDescription = value; }
		}

		private string longDescription;
		public string LongDescription
		{
			get { return longDescription; }
			set { longDescription = value; }
		}


        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool ConsumableEstimatedPagesSupported { get; set; }


		public string DetailConditionBody
		{
			get; set;
		}

		private string extraLongDesc;
		public string ExtraLongDesc
		{
			get { return extraLongDesc; }
			set { extraLongDesc = value; }
		}

		private string alertName;
		public string AlertName
		{
			get { return alertName; }
			set { alertName = value; }
		}

		private string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private string severity;
		public string Severity
		{
			get { return severity; }
			set { severity = value; }
		}

		private string eventName;
		public string EventName
		{
			get { return eventName; }
			set { eventName = value; }
		}

		/// <summary>
		/// No range check is made, so values below -1 or above 100 are kept as given.
		/// </summary>
		private int tonerLowPercent;
		public int TonerLowPercent
		{
			get { return tonerLowPercent; }
			set { tonerLowPercent = value; }
		}

		private string alertGrpName;
		public string AlertGrpName
		{
			get { return alertGrpName; }
			set { alertGrpName = value; }
		}

		/// <summary>
		/// The SD and LD keys are separate strings, each null until set; no key is built from
		/// another here.
		/// </summary>
		private string sdKey;
		public string SDKey
		{
			get { return sdKey; }
			set { sdKey = value; }
		}

		private string sdAppendKey;
		public string SDAppendKey
		{
			get { return sdAppendKey; }
			set { sdAppendKey = value; }
		}

		private string sdAppendSizeKey;
		public string SDAppendSizeKey
		{
			get { return sdAppendSizeKey; }
			set { sdAppendSizeKey = value; }
		}

		private string sdAppendTypeKey;
		public string SDAppendTypeKey
		{
			get { return sdAppendTypeKey; }
			set { sdAppendTypeKey = value; }
		}

		private string sdAppendPagesRemainingKey;
		public string SDAppendPagesRemainingKey
		{
			get { return sdAppendPagesRemainingKey; }
			set { sdAppendPagesRemainingKey = value; }
		}

		private string sdAppendPagesRemainingLine2Key;
		public string SDAppendPagesRemainingLine2Key
		{
			get { return sdAppendPagesRemainingLine2Key; }
			set { sdAppendPagesRemainingLine2Key = value; }
		}

		/// <summary>
		/// Starts at zero, which cannot be told apart from a real count of zero pages, unlike the
		/// -1 marker used for tonerLowPercent.
		/// </summary>
		private int pagesRemaining;
		public int PagesRemaining
		{
			get { return pagesRemaining; }
			set { pagesRemaining = value; }
		}


		private string ldKey;
		public string LDKey
		{
			get { return ldKey; }
			set { ldKey = value; }
		}

		private string ldAppendKey;
		public string LDAppendKey
		{
			get { return ldAppendKey; }
			set { ldAppendKey = value; }
		}

		private string caption;
		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		private string severityText;
		public string SeverityText
		{
			get { return severityText; }
			set { severityText = value; }
		}

		private string alertURLText;
		public string AlertURLText
		{
			get { return alertURLText; }
			set { alertURLText = value; }
		}

		private string alertURL;
		public string AlertURL
		{
			get { return alertURL; }
			set { alertURL = value; }
		}

		private string deviceStatusURLText;
		public string DeviceStatusURLText
		{
			get { return deviceStatusURLText; }
			set { deviceStatusURLText = value; }
		}

		private string deviceStatusURL;
		public string DeviceStatusURL
		{
			get { return deviceStatusURL; }
			set { deviceStatusURL = value; }
		}

		private string suppliesStatusURLText;
		public string SuppliesStatusURLText
		{
			get { return suppliesStatusURLText; }
			set { suppliesStatusURLText = value; }
		}

		private string suppliesStatusURL;
		public string SuppliesStatusURL
		{
			get { return suppliesStatusURL; }
			set { suppliesStatusURL = value; }
		}

		private string cpDescription;
		public string CPDescription
		{
			get { return cpDescription; }
			set { cpDescription = value; }
		}

		/// <summary>
		/// The value is stored as given and upper-cased on each read, so "en" stored comes back as
		/// "EN", while the field keeps "en".
		/// </summary>
		private string cpLanguage;
		public string CPLanguage
		{
			// Throws if CPLanguage was never set, because ToUpper is called on null.
			get
			{
				return cpLanguage.ToUpper();
			}
			set	
			{
				cpLanguage = value;
			}
		}

		private string fraudInfoURLText;
		public string FraudInfoURLText
		{
			get 
			{
				return fraudInfoURLText;
			} 
			set	
			{
				fraudInfoURLText = value;
			}
		}

		/// <summary>
		/// The fraud, return and recycling links follow the same pattern of a separate URL and
		/// display text, both null until set.
		/// </summary>
		private string fraudInfoURL;
		public string FraudInfoURL
		{
			get 
			{
				return fraudInfoURL;
			} 
			set	
			{
				fraudInfoURL = value;
			}
		}

		private string returnAndRecyclingURLText;
		public string ReturnAndRecyclingURLText
		{
			get 
			{
				return returnAndRecyclingURLText;
			} 
			set	
			{
				returnAndRecyclingURLText = value;
			}
		}

		private string returnAndRecyclingURL;
		public string ReturnAndRecyclingURL
		{
			get 
			{
				return returnAndRecyclingURL;
			} 
			set	
			{
				returnAndRecyclingURL = value;
			}
		}

	} //	end of AlertInfo.cs
}
