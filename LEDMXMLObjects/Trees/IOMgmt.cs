/*
 * Defines the XML shapes for a device's network adapters, nearby Wi-Fi networks, network
 * statistics, codes and saved adapter profiles, plus the Wi-Fi enums they use, for reading and
 * writing with XmlSerializer. Types with XmlRoot can be whole documents; the rest appear only
 * nested, as in Adapters, Adapter, HardwareConfig, WifiNetwork, or Profiles, Profile,
 * AdapterProfile, WifiProfile, KeyInfo. Optional enum and bool values follow the serializer's
 * XSpecified convention: each setter raises the matching flag, so assigning any value, even the
 * default, puts the element in the output, while an unset one is left out.
 */
using System;
using System.Xml.Serialization;
using Com.HP.HPXML.DD.DDWifi;

namespace Com.HP.HPXML.DD.LEDMObjects.IOMgmt
{
    // The documents of the I/O management interface (network adapters and Wi-Fi), read and
    // written as they are by the XmlSerializer; each is in the LEDM namespace.

    public enum OnOff
    {
        On,
        Off
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class Adapters
    {
        /// <summary>
        /// Repeated Adapter elements directly under the root, with no wrapper element. Unlike the
        /// other arrays here it starts as an empty array, so a new instance can be counted or
        /// iterated without a null check.
        /// </summary>
        [XmlElement("Adapter")]
        public Adapter[] Adapter { get; set; } = new Adapter[0];
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class Adapter
    {
        public HardwareConfig HardwareConfig { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class HardwareConfig
    {
        private bool _isConnected;
        private OnOff _power;

        public string Name { get; set; }
        public string DeviceConnectivityPortType { get; set; }
        public string MacAddress { get; set; }

        /// <summary>
        /// The setter also sets IsConnectedSpecified, which the serializer checks before writing
        /// IsConnected. When the element is absent on read, the flag stays false and the getter
        /// returns false, the same as an explicit false, so only the flag tells them apart.
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; IsConnectedSpecified = true; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; clearing it by hand after a set drops
        /// the element from the output again.
        /// </summary>
        [XmlIgnore]
        public bool IsConnectedSpecified { get; set; }

        /// <summary>
        /// If Power is absent from the XML, the getter still returns On, the first enum member, so
        /// PowerSpecified is the only sign that a value was actually read.
        /// </summary>
        public OnOff Power
        {
            get { return _power; }
            set { _power = value; PowerSpecified = true; }
        }

        [XmlIgnore]
        public bool PowerSpecified { get; set; }

        public WifiNetwork WifiNetwork { get; set; }
    }

    /// <summary>
    /// A Wi-Fi network in range.
    /// </summary>
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class WifiNetwork
    {
        /// <summary>
        /// Raw bytes, which the serializer writes and reads as base64 text, so any byte sequence
        /// survives a round trip.
        /// </summary>
        public byte[] SSID { get; set; }
        /// <summary>
        /// Signal strength and encryption type are kept as plain text and are not parsed into
        /// numbers or into the EncryptionType enum.
        /// </summary>
        public string SignalStrength { get; set; }
        public string EncryptionType { get; set; }
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class WifiNetworks
    {
        [XmlElement("WifiNetwork")]
        public WifiNetwork[] WifiNetwork { get; set; }
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class NetworkStats
    {
        public string SignalStrength { get; set; }
        public string Channel { get; set; }
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class VsaCodes
    {
        [XmlElement("VsaCode")]
        public string[] VsaCode { get; set; }
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class Profiles
    {
        [XmlElement("Profile")]
        public Profile[] Profile { get; set; }
    }

    [XmlRoot(Namespace = LowEndDataModel.LedmNamespace)]
    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class Profile
    {
        public AdapterProfile AdapterProfile { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class AdapterProfile
    {
        /// <summary>
        /// A choice of child elements with a single option: a WifiProfile element fills Item with a
        /// WifiProfile, and an object of any other type here cannot be written by the serializer.
        /// </summary>
        [XmlElement("WifiProfile", typeof(WifiProfile))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class WifiProfile
    {
        private EncryptionType _encryptionType;
        private CommunicationMode _communicationMode;
        private AuthenticationMode _authenticationMode;

        public byte[] SSID { get; set; }

        public EncryptionType EncryptionType
        {
            get { return _encryptionType; }
            set { _encryptionType = value; EncryptionTypeSpecified = true; }
        }

        [XmlIgnore]
        public bool EncryptionTypeSpecified { get; set; }

        public CommunicationMode CommunicationMode
        {
            get { return _communicationMode; }
            set { _communicationMode = value; CommunicationModeSpecified = true; }
        }

        [XmlIgnore]
        public bool CommunicationModeSpecified { get; set; }

        public AuthenticationMode AuthenticationMode
        {
            get { return _authenticationMode; }
            set { _authenticationMode = value; AuthenticationModeSpecified = true; }
        }

        [XmlIgnore]
        public bool AuthenticationModeSpecified { get; set; }

        public KeyInfo KeyInfo { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class KeyInfo
    {
        /// <summary>
        /// The element name decides the type: WpaPassPhraseInfo for a passphrase, WepKeys for WEP
        /// keys. Readers must type-test Item, and only these two types can be written.
        /// </summary>
        [XmlElement("WpaPassPhraseInfo", typeof(WpaPassPhraseInfo))]
        [XmlElement("WepKeys", typeof(WepKeys))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class WpaPassPhraseInfo
    {
        private RsnAuthorization _rsnAuthorization;
        private RsnEncryption _rsnEncryption;

        public byte[] PassPhrase { get; set; }

        public RsnAuthorization RsnAuthorization
        {
            get { return _rsnAuthorization; }
            set { _rsnAuthorization = value; RsnAuthorizationSpecified = true; }
        }

        [XmlIgnore]
        public bool RsnAuthorizationSpecified { get; set; }

        public RsnEncryption RsnEncryption
        {
            get { return _rsnEncryption; }
            set { _rsnEncryption = value; RsnEncryptionSpecified = true; }
        }

        [XmlIgnore]
        public bool RsnEncryptionSpecified { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class WepKeys
    {
        private WEPBitDepth _wepBitDepth;

        public WEPBitDepth WEPBitDepth
        {
            get { return _wepBitDepth; }
            set { _wepBitDepth = value; WEPBitDepthSpecified = true; }
        }

        [XmlIgnore]
        public bool WEPBitDepthSpecified { get; set; }

        /// <summary>
        /// Has no Specified flag, so it is always written; a new WepKeys emits Item1 unless this is
        /// changed.
        /// </summary>
        public WEPKeyIndex WEPKeyIndex { get; set; }

        [XmlElement("WepKey")]
        public WepKey[] WepKey { get; set; }
    }

    [XmlType(Namespace = LowEndDataModel.LedmNamespace)]
    public class WepKey
    {
        /// <summary>
        /// A C# member cannot share its class's name, so the property is called WepKey1 and this
        /// attribute restores the element name WepKey.
        /// </summary>
        [XmlElement("WepKey")]
        public byte[] WepKey1 { get; set; }
        public string WepArrayIndex { get; set; }
    }
}

namespace Com.HP.HPXML.DD.DDWifi
{
    // Wi-Fi settings.

    public enum AuthenticationMode
    {
        /// <summary>
        /// The serializer writes enum members by their names, so these spellings are the XML text;
        /// renaming a member, or receiving a name not listed, makes reading fail.
        /// </summary>
        openThenShared,
        WPA_PSK,
        RSNA
    }

    public enum CommunicationMode
    {
        Infrastructure,
        AD_HOC
    }

    public enum EncryptionType
    {
        NoEncryption,
        WEP,
        TKIP,
        AES,
        TKIP_AES,
        AES_TKIP
    }

    public enum RsnAuthorization
    {
        WPA,
        WPA2,
        CCKM
    }

    public enum RsnEncryption
    {
        TKIP,
        AES
    }

    public enum WEPBitDepth
    {
        WEP40,
        WEP104
    }

    public enum WEPKeyIndex
    {
        /// <summary>
        /// Written as Item1 to Item4, the member names, because no XmlEnum attribute maps them to
        /// other text.
        /// </summary>
        Item1,
        Item2,
        Item3,
        Item4
    }
}
