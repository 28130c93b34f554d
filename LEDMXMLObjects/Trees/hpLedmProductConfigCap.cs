/*
 * Describes what a device reports it can do: length limits for text settings, yes/no capabilities,
 * and lists of allowed values for settings such as volumes, timeouts, languages and calibration.
 * Each value-type member has a Specified flag that its setter raises, and XmlSerializer writes the
 * element only while that flag is true; the two print-quality strings instead count as supported
 * when non-null. The value lists are arrays whose XmlArrayItem name gives the item element inside
 * a wrapper element named after the property. Two read-only Hashtable views are rebuilt from the
 * stored values on every access.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The product configuration capabilities: text lengths and what the printer does (ProductConfigCap).
    /// </summary>
    public class hpLedmProductConfigCap : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object while
        /// reading.
        /// </summary>
        public hpLedmProductConfigCap()
        {
        }

        public hpLedmProductConfigCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmProductConfigCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductConfigCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Read as a wrapper element named AlarmVolumeSupport holding AlarmVolume items. The values
        /// stay strings and are not checked here.
        /// </summary>
        [XmlArrayItem("AlarmVolume")]
        public string[] AlarmVolumeSupport { get; set; }

        private int _assetNumberStringLength;

        public int AssetNumberStringLength
        {
            get { return _assetNumberStringLength; }
            // A limit as reported. Assigning 0 still marks it specified, so it is then written
            // out.
            set { _assetNumberStringLength = value; AssetNumberStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool AssetNumberStringLengthSpecified;

        [XmlArrayItem("AutoOffTime")]
        public string[] AutoOffTimeSupport { get; set; }

        private bool _colorPrintingSupported;

        public bool ColorPrintingSupported
        {
            get { return _colorPrintingSupported; }
            set { _colorPrintingSupported = value; ColorPrintingSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorPrintingSupportedSpecified;

        private int _companyContactStringLength;

        public int CompanyContactStringLength
        {
            get { return _companyContactStringLength; }
            set { _companyContactStringLength = value; CompanyContactStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool CompanyContactStringLengthSpecified;

        private int _companyNameStringLength;

        public int CompanyNameStringLength
        {
            get { return _companyNameStringLength; }
            set { _companyNameStringLength = value; CompanyNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool CompanyNameStringLengthSpecified;

        private bool _duplexSupported;

        public bool DuplexSupported
        {
            get { return _duplexSupported; }
            set { _duplexSupported = value; DuplexSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool DuplexSupportedSpecified;

        private int _emailAddressStringLength;

        public int EmailAddressStringLength
        {
            get { return _emailAddressStringLength; }
            set { _emailAddressStringLength = value; EmailAddressStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool EmailAddressStringLengthSpecified;

        [XmlArrayItem("EngineCalibrationTimer")]
        public string[] EngineCalibrationTimerSupport { get; set; }

        private bool _faxSupported;

        public bool FaxSupported
        {
            get { return _faxSupported; }
            set { _faxSupported = value; FaxSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxSupportedSpecified;

        private int _friendlyNameStringLength;

        public int FriendlyNameStringLength
        {
            get { return _friendlyNameStringLength; }
            set { _friendlyNameStringLength = value; FriendlyNameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool FriendlyNameStringLengthSpecified;

        [XmlArrayItem("KeyPressVolume")]
        public string[] KeyPressVolumeSupport { get; set; }

        [XmlArrayItem("Language")]
        public string[] LanguageSupport { get; set; }

        private bool _manualFeedSupported;

        public bool ManualFeedSupported
        {
            get { return _manualFeedSupported; }
            set { _manualFeedSupported = value; ManualFeedSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ManualFeedSupportedSpecified;

        public string MaxColorPrintQuality { get; set; }

        [XmlIgnore]
        public bool MaxColorPrintQualitySupported
        {
            // A null string is the only "not supported" state, so an empty element still counts as
            // supported.
            get { return MaxColorPrintQuality != null; }
        }

        public string MaxMonoPrintQuality { get; set; }

        [XmlIgnore]
        public bool MaxMonoPrintQualitySupported
        {
            get { return MaxMonoPrintQuality != null; }
        }

        private bool _passwordSetModeSupported;

        public bool PasswordSetModeSupported
        {
            get { return _passwordSetModeSupported; }
            set { _passwordSetModeSupported = value; PasswordSetModeSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool PasswordSetModeSupportedSpecified;

        [XmlArrayItem("PowerOnCalibration")]
        public string[] PowerOnCalibrationSupport { get; set; }

        [XmlArrayItem("PowerSaveTimeout")]
        public string[] PowerSaveTimeoutSupport { get; set; }

        private bool _restrictColorSupported;

        public bool RestrictColorSupported
        {
            get { return _restrictColorSupported; }
            set { _restrictColorSupported = value; RestrictColorSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool RestrictColorSupportedSpecified;

        private bool _showIPOnCPSupported;

        public bool ShowIPOnCPSupported
        {
            get { return _showIPOnCPSupported; }
            set { _showIPOnCPSupported = value; ShowIPOnCPSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ShowIPOnCPSupportedSpecified;

        public const string TagName = "hpLedmProductConfigCap";

        /// <summary>
        /// The items are ImageEdgeBinding values, and XmlSerializer matches each item's text to an
        /// enum member name, so text that names no member fails the read.
        /// </summary>
        [XmlArrayItem("DuplexBindingOption")]
        public ImageEdgeBinding[] DuplexBindingOptionSupport { get; set; }

        [XmlElement("MemoryStorageSidesRange")]
        public Range MemoryStorageSidesRangeValue { get; set; }

        [XmlIgnore]
        public Hashtable MemoryStorageSidesRange
        {
            // Recomputed from MemoryStorageSidesRangeValue through Range.ToHashtable on every
            // read; it is neither stored nor serialized.
            get { return Range.ToHashtable(MemoryStorageSidesRangeValue); }
        }

        /// <summary>
        /// The printer languages, e.g. PCL5e, application/postscript.
        /// </summary>
        [XmlArrayItem("Personality")]
        public string[] PersonalitySupportList { get; set; }

        /// <summary>
        /// The printer languages, as keys.
        /// </summary>
        [XmlIgnore]
        public Hashtable PersonalitySupport
        {
            get
            {
                // A new table on every call, so changes made to it never reach
                // PersonalitySupportList.
                Hashtable personalities = new Hashtable();
                // When there is no list, it reads as empty and the result is an empty table.
                foreach (string personality in PersonalitySupportList ?? new string[0])
                {
                    // Key and value are the same name, so the table works as a set for ContainsKey
                    // lookups. A repeated name keeps one entry, and a null item throws because
                    // Hashtable keys cannot be null.
                    personalities[personality] = personality;
                }
                return personalities;
            }
        }
    }
}
