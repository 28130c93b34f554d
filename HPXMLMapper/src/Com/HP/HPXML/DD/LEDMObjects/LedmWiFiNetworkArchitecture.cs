/*
 * Holds the settings of one wireless access point as a plain data object. Each AccessPoint
 * property reads or writes its own backing field without validation or cross-checks, so setting
 * RSN values leaves the WEP fields as they were, and the reverse. Nothing here loads from or sends
 * to a device; callers fill the instance and read it back.
 */
using Com.HP.HPXML.DD.DDWifi;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.DD.LEDMObjects
{
	/// <summary>
	/// Holds the settings of a wireless access point.
	/// </summary>
	public class LedmWiFiNetworkArchitecture
	{
		private string m_className = string.Empty;
		private string m_SSID = string.Empty;
		private string m_BSSID = string.Empty;
		/// <summary>
		/// Starts at 0 until a caller sets it, and any int is accepted.
		/// </summary>
		private int m_signalStrength;
		/// <summary>
		/// Enum fields without an initializer start at their enum's zero value.
		/// </summary>
		private EncryptionType m_encryptionType;
		private string m_PassPhrase = string.Empty;

		/// <summary>
		/// These four defaults stay in place until a caller sets the matching property.
		/// </summary>
		private CommunicationMode m_CommunicationMode = CommunicationMode.AD_HOC;
		private AuthenticationMode m_AuthenticationMode = AuthenticationMode.RSNA;

		private RsnAuthorization m_RsnAuthorization = RsnAuthorization.CCKM;
		private RsnEncryption m_RsnEncryption = RsnEncryption.TKIP;

		private WEPBitDepth m_WEPBitDepth;
		private WEPKeyIndex m_WEPKeyIndex;
		/// <summary>
		/// Held as a string starting at "1", separate from the WEPKeyIndex enum in m_WEPKeyIndex;
		/// neither value is checked against the other.
		/// </summary>
		private string m_WEPKeyArrayIndex = "1";

		public LedmWiFiNetworkArchitecture()
		{
			// GetType returns the runtime type, so an instance of a derived class stores the
			// derived class's name.
			m_className = this.GetType().Name;
		}

		public string AccessPointSSID
		{
			get { return m_SSID; }
			set { m_SSID = value; }
		}

		public string AccessPointBSSID
		{
			get { return m_BSSID; }
			set { m_BSSID = value; }
		}

	    public int AccessPointSignalStrength
		{
			get { return m_signalStrength; }
			set { m_signalStrength = value; }
		}

		public EncryptionType AccessPointEncryptionType
		{
			get { return m_encryptionType; }
			set { m_encryptionType = value; }
		}

		public string AccessPointPassPhrase
		{
			get { return m_PassPhrase; }
			set { m_PassPhrase = value; }
		}

		public CommunicationMode AccessPointCommunicationMode
		{
			get { return m_CommunicationMode; }
			set { m_CommunicationMode = value; }
		}

		public AuthenticationMode AccessPointAuthenticationMode
		{
			get { return m_AuthenticationMode; }
			set { m_AuthenticationMode = value; }
		}

		public RsnAuthorization AccessPointRsnAuthorization
		{
			get { return m_RsnAuthorization; }
			set { m_RsnAuthorization = value; }
		}

		public RsnEncryption AccessPointRsnEncryption
		{
			get { return m_RsnEncryption; }
			set { m_RsnEncryption = value; }
		}

		public WEPBitDepth AccessPointWEPBitDepth
		{
			get { return m_WEPBitDepth; }
			set { m_WEPBitDepth = value; }
		}

		public WEPKeyIndex AccessPointWEPKeyIndex
		{
			get { return m_WEPKeyIndex; }
			set { m_WEPKeyIndex = value; }
		}

		public string AccessPointWEPKeyArrayIndex
		{
			get { return m_WEPKeyArrayIndex; }
			set { m_WEPKeyArrayIndex = value; }
		}
		
	}
}
