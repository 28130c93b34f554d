/*
 * Holds a device's current product settings and identity: text fields such as names, numbers and
 * memory sizes; on/off switches and enum choices, each with a Specified flag its setter raises;
 * two alert e-mail addresses; and the memory modules. The ...Supported properties test presence
 * rather than value, by a non-null string or a raised Specified flag. The two addresses are
 * separate elements reached by index through GetEmailAddress and SetEmailAddress. Modules are
 * reached by 1-based number through DimmInfo, then by 1-based side number on each Dimm.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The product configuration: identity, device information and general settings (ProductConfigDyn).
    /// </summary>
    public class hpLedmProductConfigDyn : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object while
        /// reading.
        /// </summary>
        public hpLedmProductConfigDyn()
        {
        }

        public hpLedmProductConfigDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmProductConfigDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductConfigDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public string AlarmVolume { get; set; }

        [XmlIgnore]
        public bool AlarmVolumeSupported
        {
            // True for any non-null value, including the empty string read from an empty element.
            get { return AlarmVolume != null; }
        }

        public string AssetNumber { get; set; }

        public string AvailableMemory { get; set; }

        public string CompanyName { get; set; }

        public string ContactPerson { get; set; }

        public string ControllerNumber { get; set; }

        [XmlIgnore]
        public bool DuplexBindingOptionSupported
        {
            // Tells whether DuplexBindingOption was read or assigned, not which binding it holds.
            get { return DuplexBindingOptionSpecified; }
        }

        private bool _duplexEnabled;

        public bool DuplexEnabled
        {
            get { return _duplexEnabled; }
            set { _duplexEnabled = value; DuplexEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool DuplexEnabledSpecified;

        public string FWVersionDate { get; set; }

        private bool _faxEnabled;

        public bool FaxEnabled
        {
            get { return _faxEnabled; }
            set { _faxEnabled = value; FaxEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxEnabledSpecified;

        private bool _faxSupported;

        public bool FaxSupported
        {
            get { return _faxSupported; }
            set { _faxSupported = value; FaxSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxSupportedSpecified;

        public string FormatterNumber { get; set; }

        public string FriendlyName { get; set; }

        public string KeyPressVolume { get; set; }

        [XmlIgnore]
        public bool KeyPressVolumeSupported
        {
            get { return KeyPressVolume != null; }
        }

        public string Language { get; set; }

        public string MakeAndModel { get; set; }

        private bool _manualFeedEnabled;

        public bool ManualFeedEnabled
        {
            get { return _manualFeedEnabled; }
            set { _manualFeedEnabled = value; ManualFeedEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ManualFeedEnabledSpecified;

        private int _numberOfDimms;

        public int NumberOfDimms
        {
            get { return _numberOfDimms; }
            // Kept as reported; nothing here ties it to Dimms.Length.
            set { _numberOfDimms = value; NumberOfDimmsSpecified = true; }
        }

        [XmlIgnore]
        public bool NumberOfDimmsSpecified;

        private bool _passwordSetModeEnabled;

        public bool PasswordSetModeEnabled
        {
            get { return _passwordSetModeEnabled; }
            set { _passwordSetModeEnabled = value; PasswordSetModeEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PasswordSetModeEnabledSpecified;

        public string PowerSaveTimeout { get; set; }

        public string ProductNumber { get; set; }

        private bool _restrictColorEnabled;

        public bool RestrictColorEnabled
        {
            get { return _restrictColorEnabled; }
            set { _restrictColorEnabled = value; RestrictColorEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool RestrictColorEnabledSpecified;

        public string SerialNumber { get; set; }

        public string ServiceId { get; set; }

        private bool _showIPOnCPEnabled;

        public bool ShowIPOnCPEnabled
        {
            get { return _showIPOnCPEnabled; }
            set { _showIPOnCPEnabled = value; ShowIPOnCPEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ShowIPOnCPEnabledSpecified;

        public const string TagName = "hpLedmProductConfigDyn";

        public string TotalMemory { get; set; }

        private AutoOffTime _autoOffTime;

        public AutoOffTime AutoOffTime
        {
            get { return _autoOffTime; }
            set { _autoOffTime = value; AutoOffTimeSpecified = true; }
        }

        [XmlIgnore]
        public bool AutoOffTimeSpecified;

        private ImageEdgeBinding _duplexBindingOption;

        public ImageEdgeBinding DuplexBindingOption
        {
            get { return _duplexBindingOption; }
            set { _duplexBindingOption = value; DuplexBindingOptionSpecified = true; }
        }

        [XmlIgnore]
        public bool DuplexBindingOptionSpecified;

        private EngineCalibrationTimer _engineCalibrationTimer;

        public EngineCalibrationTimer EngineCalibrationTimer
        {
            get { return _engineCalibrationTimer; }
            set { _engineCalibrationTimer = value; EngineCalibrationTimerSpecified = true; }
        }

        [XmlIgnore]
        public bool EngineCalibrationTimerSpecified;

        private PowerOnCalibration _powerOnCalibration;

        public PowerOnCalibration PowerOnCalibration
        {
            get { return _powerOnCalibration; }
            set { _powerOnCalibration = value; PowerOnCalibrationSpecified = true; }
        }

        [XmlIgnore]
        public bool PowerOnCalibrationSpecified;

        /// <summary>
        /// The two e-mail addresses alerts are sent to, each an element of its own.
        /// </summary>
        public string EmailAddress1 { get; set; }

        public string EmailAddress2 { get; set; }

        public string GetEmailAddress(int index)
        {
            // Only 0 selects the first address. Every other index, such as 1, 2 or -1, selects the
            // second, so no index is out of range.
            return index == 0 ? EmailAddress1 : EmailAddress2;
        }

        public void SetEmailAddress(string address, int index)
        {
            // Uses the same mapping as GetEmailAddress: SetEmailAddress(a, 0) writes
            // EmailAddress1, and SetEmailAddress(a, 3) writes EmailAddress2.
            if (index == 0)
            {
                EmailAddress1 = address;
            }
            else
            {
                EmailAddress2 = address;
            }
        }

        /// <summary>
        /// The memory modules.
        /// </summary>
        [XmlElement("Dimm")]
        public Dimm[] Dimms { get; set; }

        /// <summary>
        /// A memory module: each side's capacity and kind (sides are counted from 1).
        /// </summary>
        public class Dimm
        {
            /// <summary>
            /// Each Side element sits directly inside its Dimm element, with no wrapper.
            /// </summary>
            [XmlElement("Side")]
            public DimmSide[] Sides { get; set; }

            [XmlIgnore]
            public int NumSides
            {
                // Zero when Sides is null, so a loop from 1 to NumSides does nothing in that case.
                get { return Sides == null ? 0 : Sides.Length; }
            }

            public string MaxCapacity(int side)
            {
                // side is 1-based, so side 1 reads Sides[0]. Side 0 or any number above NumSides
                // throws IndexOutOfRangeException, and a null Sides throws NullReferenceException.
                return Sides[side - 1].MaxCapacity;
            }

            public string CapacityUnits(int side)
            {
                return Sides[side - 1].CapacityUnits;
            }

            public string StorageType(int side)
            {
                return Sides[side - 1].StorageType;
            }
        }

        public class DimmSide
        {
            /// <summary>
            /// Capacity and units are separate strings and are not parsed into numbers here.
            /// </summary>
            public string MaxCapacity { get; set; }
            public string CapacityUnits { get; set; }
            public string StorageType { get; set; }
        }

        /// <summary>
        /// A memory module by its number, counted from 1.
        /// </summary>
        public Dimm DimmInfo(int index)
        {
            // 1-based like the side accessors, so DimmInfo(1) is Dimms[0]. Index 0 or a number
            // above Dimms.Length throws IndexOutOfRangeException, and a null Dimms throws
            // NullReferenceException.
            return Dimms[index - 1];
        }
    }
}
