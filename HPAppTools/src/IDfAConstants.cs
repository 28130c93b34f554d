using System;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// This file contains all of the constants used by DfAParser.cs
	/// <h3>Class Purpose</h3>
	/// This class holds all of the constants used by Destiny and several other applications.  These 
	/// constants need to be in a class by themselves so that other classes can refer to those without
	/// having to compile on all of the interfaces.
	/// <h3>Intended Usage</h3>
	/// Just reference these constants from within the application.
	/// </summary>
	public struct IDfAConstants 
	{
		// These are the Device Reference Event types.
		public static readonly String EVENT_TYPE_ENTITLEMENT	= "Application:Entitlement";
		/// <summary>
		/// These fields are static readonly rather than const. Callers read the values at run time
		/// instead of copying them in when they compile.
		/// </summary>
		public static readonly String EVENT_TYPE_INSTALL		= "Application:Installation";
		public static readonly String EVENT_TYPE_SUPPLY			= "Application:Supply";
		public static readonly String EVENT_TYPE_SUPPORT		= "Application:Support";		
		
		public static readonly String EVENT_TYPE_TIMER			= "Application:Timed";

		// These are the Offer Types that come back from DfA
		public static readonly String OFFER_TYPE_CAREPACK       = "carepack";
		public static readonly String OFFER_TYPE_ACCESSORY      = "accessory";
		public static readonly String OFFER_TYPE_INFO           = "informational";

		/// <summary>
		/// This value is the same string as EVENT_TYPE_SUPPLY, and OFFER_TYPE_SUPPORT_EX matches
		/// EVENT_TYPE_SUPPORT. The event type string can therefore be compared directly as an offer
		/// type.
		/// </summary>
		public static readonly String OFFER_TYPE_SUPPLY_EX		= "Application:Supply";
		public static readonly String OFFER_TYPE_SUPPLY			= "supply";
		public static readonly String OFFER_TYPE_BOUNTY			= "bounty";

		public static readonly String OFFER_TYPE_SUPPORT_EX		= "Application:Support";		
		public static readonly String OFFER_TYPE_SUPPORT		= "support";		
		
		public static readonly String OFFER_TYPE_3BOUNTY		= "Third Party Bounty";
		
							
		// These are the labels used to parse the configuration block of the Device Offer Registry
		// block.
		public static readonly string _CEEMENT_TRACE			= "CeementTrace";
		public static readonly string _DEBUG					= "Debug";
		public static readonly string _DFA_DOMAIN				= "DfABaseURL";
		public static readonly string _DFA_PATH					= "DfAUrlPath";
		public static readonly string _DELAY_OFFER_LOOKUP_UNTIL = "DFADelayOfferLookupUntil";
		public static readonly string _INSTALLATION_DATE		= "InstallationDate";

		// This are the labels used to parse the warranty block of the Device Offer Registry block.
		public static readonly string ENT_NOTIFICATION					= "entNotification";
        public static readonly string ENT_APP_MANAGED                   = "entAppInManagedEnvironment";
		public static readonly string _ENT_NOTIFICATION_DATE			= "entWarrantyNotificationDate";
		public static readonly string _ENT_NOTIFICATION_ACTED_UPON		= "entNotificationActedUpon";

		// This are the labels used to parse the install product block of the Device offer Registry block.
		public static readonly string _INSTALL_NOTIFICATION_ACTED_UPON	= "installNotificationActedUpon";

		// These are the error flags this DLL can respond with.  The values are all negative to make
		// it easier for the calling functions to determine if they are success or failure codes.
		public static readonly int ERR_NONE						= 0;
		/// <summary>
		/// Zero means success and every failure is negative, so callers can test for a result less
		/// than zero.
		/// </summary>
		public static readonly int ERR_GENERAL					= -1;
		public static readonly int ERR_LOAD_XML					= -2;
		public static readonly int ERR_REQ_NO_APP_ID			= -3;
		public static readonly int ERR_OPEN_REG					= -4;
		public static readonly int ERR_REQ_EVENT_TYPE			= -5;
		public static readonly int ERR_SAVE_SETTINGS_TO_REG		= -6;
		public static readonly int ERR_INTERNET_OPEN			= -7;
		public static readonly int ERR_INTERNET_CONNECT			= -8;
		public static readonly int ERR_HTTP_OPEN_REQUEST		= -9;
		public static readonly int ERR_HTTP_SEND_REQUEST		= -10;
		public static readonly int ERR_INTERNET_READ			= -11;
		public static readonly int ERR_HTTP_STATUS				= -12;
		public static readonly int ERR_METRICS_URI				= -13;
		public static readonly int ERR_INTERNET_CRACK_URL		= -14;
		public static readonly int ERR_REMOVE_CHILD_NODE		= -15;
		public static readonly int ERR_DATE_CONVERSION          = -16;
		
		// The following is a list of error codes that below to the DeviceLookup function determination.
		public static readonly int MSG_DELAY_LOOKUP_GT_TODAY	= -100;
		public static readonly int MSG_ENT_NOTIFY_GT_TODAY		= -101;
		public static readonly int MSG_ENTITLEMENT_OFF			= -102;
		public static readonly int MSG_SUPPLY_DATE_GT_TODAY		= -103;
		public static readonly int MSG_SUPPLY_OFF				= -104;
		public static readonly int MSG_SUPPORT_OFF				= -105;
		public static readonly int MSG_TIMER_DATE_GT_TODAY		= -106;
		public static readonly int MSG_UNKNOWN_EVENT			= -107;
		public static readonly int MSG_NO_OFFER_FOUND			= -108;
		public static readonly int MSG_NO_OFFER_TYPE			= -109;
		
		// The following is a list of error codes that below to the DeviceLookup function determination.
		public static readonly int DEV_ERR_NONE							= 0;
		/// <summary>
		/// These codes reuse the values 0 to -12 that the ERR_ set also uses. A code can only be
		/// read correctly when it is known which set it came from.
		/// </summary>
		public static readonly int DEV_ERR_UNKNOWN						= -1;
		public static readonly int DEV_ERR_DISCONNECTED					= -2;
		
		// DEV_ERR_INSTALL errors
		public static readonly int DEV_ERR_INSTALL_NOTIFICATION_NOT_DUE	= -3;
		public static readonly int DEV_ERR_INSTALL_DATE_AFTER_WARRANTY	= -4;
		public static readonly int DEV_ERR_INSTALL_OFFER_ACTED_UPON		= -5;
		
		// Warranty offers
		public static readonly int DEV_ERR_WARRANTY_NOT_DUE				= -6;
		public static readonly int DEV_ERR_WARRANTY_EXPIRED				= -7;
		public static readonly int DEV_ERR_WARRANTY_OFFER_ACTED_UPON	= -8;
				
		// Common
		public static readonly int DEV_ERR_CAREPACK_NOT_SUPPORTED		= -9;
		public static readonly int DEV_ERR_DEV_REF_NOT_SUPPORTED		= -10;
		public static readonly int DEV_ERR_OFFER_CAT_NOT_SUPPORTED		= -11;
		public static readonly int DEV_ERR_OFFERS_NOT_ENABLED			= -12;

	}
}
