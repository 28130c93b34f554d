/*
 * Maps the fax settings document both ways: parsed from printer XML, or filled in by code and
 * serialized. String settings are left out while null. Every bool, enum and int setting has a
 * public Specified flag that its setter raises, so only parsed or assigned members appear in the
 * output. Setting one value on a fresh object therefore serializes to just that element. Clearing
 * a flag by hand drops its member again.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax settings (FaxConfigDyn).
    /// </summary>
    public class hpLedmFaxConfigDyn : LowEndDataModel
    {
        public hpLedmFaxConfigDyn()
        {
        }

        public hpLedmFaxConfigDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxConfigDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxConfigDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// String settings have no flag: they are written whenever they are not null, so an empty
        /// string still produces an element.
        /// </summary>
        public string DialingMode { get; set; }

        public string FaxForwardingNumber { get; set; }

        public string FaxModemVolume { get; set; }

        public string FaxNumberPrefix { get; set; }

        public string FaxRingerVolume { get; set; }

        public string FaxRingsToAnswer { get; set; }

        public string FaxSendResolution { get; set; }

        /// <summary>
        /// A read-only test with no XML of its own. It is true whenever FaxSendResolution holds any
        /// text, even an empty string, so after parsing it tells whether the element was present.
        /// </summary>
        [XmlIgnore]
        public bool FaxSendResolutionSupported
        {
            get { return FaxSendResolution != null; }
        }

        public string ReceiveAnswerMode { get; set; }

        /// <summary>
        /// Writing a backing field directly skips the Specified flag, so that value would not be
        /// serialized; assign through the property.
        /// </summary>
        private bool _receiveBlockJunkFaxesEnabled;

        public bool ReceiveBlockJunkFaxesEnabled
        {
            get { return _receiveBlockJunkFaxesEnabled; }
            set { _receiveBlockJunkFaxesEnabled = value; ReceiveBlockJunkFaxesEnabledSpecified = true; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML; XmlSerializer reads it before writing
        /// ReceiveBlockJunkFaxesEnabled and sets it when the element is parsed.
        /// </summary>
        [XmlIgnore]
        public bool ReceiveBlockJunkFaxesEnabledSpecified;

        private bool _receiveDetectDialToneEnabled;

        public bool ReceiveDetectDialToneEnabled
        {
            get { return _receiveDetectDialToneEnabled; }
            set { _receiveDetectDialToneEnabled = value; ReceiveDetectDialToneEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ReceiveDetectDialToneEnabledSpecified;

        public string ReceiveDistinctiveRing { get; set; }

        private bool _receiveFitToPageEnabled;

        public bool ReceiveFitToPageEnabled
        {
            get { return _receiveFitToPageEnabled; }
            set { _receiveFitToPageEnabled = value; ReceiveFitToPageEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ReceiveFitToPageEnabledSpecified;

        private bool _receiveForwardEnabled;

        public bool ReceiveForwardEnabled
        {
            get { return _receiveForwardEnabled; }
            set { _receiveForwardEnabled = value; ReceiveForwardEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ReceiveForwardEnabledSpecified;

        private bool _receiveStampReceivedFaxEnabled;

        public bool ReceiveStampReceivedFaxEnabled
        {
            get { return _receiveStampReceivedFaxEnabled; }
            set { _receiveStampReceivedFaxEnabled = value; ReceiveStampReceivedFaxEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ReceiveStampReceivedFaxEnabledSpecified;

        private bool _sendBillingCodesEnabledEnabled;

        /// <summary>
        /// Binds to an element of exactly this name, since no XmlElement attribute renames it.
        /// </summary>
        public bool SendBillingCodesEnabledEnabled
        {
            get { return _sendBillingCodesEnabledEnabled; }
            set { _sendBillingCodesEnabledEnabled = value; SendBillingCodesEnabledEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SendBillingCodesEnabledEnabledSpecified;

        private bool _sendConfirmNumberEnabled;

        public bool SendConfirmNumberEnabled
        {
            get { return _sendConfirmNumberEnabled; }
            set { _sendConfirmNumberEnabled = value; SendConfirmNumberEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SendConfirmNumberEnabledSpecified;

        public string SendGlassSize { get; set; }

        private bool _sendRedialIfBusyEnabled;

        public bool SendRedialIfBusyEnabled
        {
            get { return _sendRedialIfBusyEnabled; }
            set { _sendRedialIfBusyEnabled = value; SendRedialIfBusyEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SendRedialIfBusyEnabledSpecified;

        private bool _sendRedialIfCommErrorEnabled;

        public bool SendRedialIfCommErrorEnabled
        {
            get { return _sendRedialIfCommErrorEnabled; }
            set { _sendRedialIfCommErrorEnabled = value; SendRedialIfCommErrorEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SendRedialIfCommErrorEnabledSpecified;

        private bool _sendRedialIfNoAnswerEnabled;

        public bool SendRedialIfNoAnswerEnabled
        {
            get { return _sendRedialIfNoAnswerEnabled; }
            set { _sendRedialIfNoAnswerEnabled = value; SendRedialIfNoAnswerEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SendRedialIfNoAnswerEnabledSpecified;

        private bool _systemAutoPrintActivityLogEnabled;

        public bool SystemAutoPrintActivityLogEnabled
        {
            get { return _systemAutoPrintActivityLogEnabled; }
            set { _systemAutoPrintActivityLogEnabled = value; SystemAutoPrintActivityLogEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SystemAutoPrintActivityLogEnabledSpecified;

        public string SystemAutoPrintConfirmation { get; set; }

        public string SystemAutoPrintError { get; set; }

        public string SystemAutoPrintT30Trace { get; set; }

        private bool _systemErrorCorrectionModeEnabled;

        public bool SystemErrorCorrectionModeEnabled
        {
            get { return _systemErrorCorrectionModeEnabled; }
            set { _systemErrorCorrectionModeEnabled = value; SystemErrorCorrectionModeEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SystemErrorCorrectionModeEnabledSpecified;

        private bool _systemExtensionPhoneEnabled;

        public bool SystemExtensionPhoneEnabled
        {
            get { return _systemExtensionPhoneEnabled; }
            set { _systemExtensionPhoneEnabled = value; SystemExtensionPhoneEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SystemExtensionPhoneEnabledSpecified;

        private bool _systemIncludeFirstPageEnabled;

        public bool SystemIncludeFirstPageEnabled
        {
            get { return _systemIncludeFirstPageEnabled; }
            set { _systemIncludeFirstPageEnabled = value; SystemIncludeFirstPageEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool SystemIncludeFirstPageEnabledSpecified;

        /// <summary>
        /// The enum default is Slow, its first member; only the flag tells an unset speed from a
        /// chosen Slow.
        /// </summary>
        private Com.HP.HPXML.DD.DDFax.SystemSpeed _systemSpeed;

        /// <summary>
        /// Written as the member name text, for example Fastest; other text fails to parse.
        /// </summary>
        public Com.HP.HPXML.DD.DDFax.SystemSpeed SystemSpeed
        {
            get { return _systemSpeed; }
            set { _systemSpeed = value; SystemSpeedSpecified = true; }
        }

        [XmlIgnore]
        public bool SystemSpeedSpecified;

        public string SystemTelecomVersion { get; set; }

        private int _sendLighterDarker;

        /// <summary>
        /// Zero is a real value: setting SendLighterDarker to 0 raises the flag and writes 0,
        /// whereas never setting it writes nothing.
        /// </summary>
        public int SendLighterDarker
        {
            get { return _sendLighterDarker; }
            set { _sendLighterDarker = value; SendLighterDarkerSpecified = true; }
        }

        [XmlIgnore]
        public bool SendLighterDarkerSpecified;
    }
}
