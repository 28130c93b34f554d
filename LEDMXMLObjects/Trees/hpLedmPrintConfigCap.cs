/*
 * Maps the print configuration capabilities document for XmlSerializer. It holds lists of allowed
 * values (for courier, orientation, jam recovery, symbol set, print density and resolution),
 * numeric ranges for copies and PCL line and font settings, feature flags, and a URL. Each range
 * appears twice: as a Range field that XmlSerializer fills from the element named in XmlElement,
 * and as an XmlIgnore'd Hashtable property that converts the field through Range.ToHashtable on
 * every read. The flags use the backing-field and Specified pattern, so a flag absent from the
 * document reads false and its Specified flag stays false.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The print configuration capabilities (PrintConfigCap).
    /// </summary>
    public class hpLedmPrintConfigCap : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build the object while
        /// reading.
        /// </summary>
        public hpLedmPrintConfigCap()
        {
        }

        public hpLedmPrintConfigCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmPrintConfigCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmPrintConfigCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Each string[] with XmlArrayItem is read from a wrapper element named after the property.
        /// For example, DefaultCourierSupport holds repeated DefaultCourier children. When the
        /// wrapper is absent, the array stays null.
        /// </summary>
        [XmlArrayItem("DefaultCourier")]
        public string[] DefaultCourierSupport { get; set; }

        [XmlArrayItem("DefaultPDLInterpreterOrientation")]
        public string[] DefaultPDLInterpreterOrientationSupport { get; set; }

        /// <summary>
        /// XmlElement maps the document's DefaultPrintCopiesRange element onto this field, so the
        /// Hashtable property below can use that same name without clashing in the XML.
        /// </summary>
        [XmlElement("DefaultPrintCopiesRange")]
        public Range DefaultPrintCopiesRangeValue;

        [XmlIgnore]
        public Hashtable DefaultPrintCopiesRange
        {
            // Nothing here stores the result: each get calls Range.ToHashtable again on the
            // field's current value.
            get { return Range.ToHashtable(DefaultPrintCopiesRangeValue); }
        }

        [XmlArrayItem("JamRecovery")]
        public string[] JamRecoverySupport { get; set; }

        [XmlElement("PCL5DefaultLinesPerPageRange")]
        public Range PCL5DefaultLinesPerPageRangeValue;

        [XmlIgnore]
        public Hashtable PCL5DefaultLinesPerPageRange
        {
            get { return Range.ToHashtable(PCL5DefaultLinesPerPageRangeValue); }
        }

        [XmlElement("PCL5DefaultPCLFontNumberRange")]
        public Range PCL5DefaultPCLFontNumberRangeValue;

        [XmlIgnore]
        public Hashtable PCL5DefaultPCLFontNumberRange
        {
            get { return Range.ToHashtable(PCL5DefaultPCLFontNumberRangeValue); }
        }

        [XmlElement("PCL5DefaultPCLFontWidthRange")]
        public Range PCL5DefaultPCLFontWidthRangeValue;

        [XmlIgnore]
        public Hashtable PCL5DefaultPCLFontWidthRange
        {
            get { return Range.ToHashtable(PCL5DefaultPCLFontWidthRangeValue); }
        }

        [XmlArrayItem("PCL5DefaultPDLInterpreterSymbolSet")]
        public string[] PCL5DefaultPDLInterpreterSymbolSetSupport { get; set; }

        /// <summary>
        /// This element name is PCLDefaultPCLFontHeightRange, without the 5 found in the
        /// neighbouring PCL5 ranges, and XmlSerializer matches names exactly.
        /// </summary>
        [XmlElement("PCLDefaultPCLFontHeightRange")]
        public Range PCLDefaultPCLFontHeightRangeValue;

        [XmlIgnore]
        public Hashtable PCLDefaultPCLFontHeightRange
        {
            get { return Range.ToHashtable(PCLDefaultPCLFontHeightRangeValue); }
        }

        [XmlArrayItem("PrintDensityValue")]
        public string[] PrintDensityValueSupport { get; set; }

        private bool _printOptionAutoContinueSupported;

        public bool PrintOptionAutoContinueSupported
        {
            get { return _printOptionAutoContinueSupported; }
            // Assigning false still marks the flag as present. A false read from the document and
            // an absent element therefore differ only in
            // PrintOptionAutoContinueSupportedSpecified.
            set { _printOptionAutoContinueSupported = value; PrintOptionAutoContinueSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionAutoContinueSupportedSpecified;

        private bool _printOptionEconomodeSupported;

        public bool PrintOptionEconomodeSupported
        {
            get { return _printOptionEconomodeSupported; }
            set { _printOptionEconomodeSupported = value; PrintOptionEconomodeSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionEconomodeSupportedSpecified;

        private bool _printOptionFastFirstPageOutSupported;

        public bool PrintOptionFastFirstPageOutSupported
        {
            get { return _printOptionFastFirstPageOutSupported; }
            set { _printOptionFastFirstPageOutSupported = value; PrintOptionFastFirstPageOutSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionFastFirstPageOutSupportedSpecified;

        private bool _printOptionWideA4Supported;

        public bool PrintOptionWideA4Supported
        {
            get { return _printOptionWideA4Supported; }
            set { _printOptionWideA4Supported = value; PrintOptionWideA4SupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionWideA4SupportedSpecified;

        private bool _printPostscriptErrorsSupported;

        public bool PrintPostscriptErrorsSupported
        {
            get { return _printPostscriptErrorsSupported; }
            set { _printPostscriptErrorsSupported = value; PrintPostscriptErrorsSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintPostscriptErrorsSupportedSpecified;

        /// <summary>
        /// A plain string with no Specified flag: when it is null, the element is left out on
        /// write.
        /// </summary>
        public string ResetPrintDensitySettingsUrl { get; set; }

        [XmlArrayItem("ResolutionSetting")]
        public string[] ResolutionSettingSupport { get; set; }

        /// <summary>
        /// A const is static, so XmlSerializer neither reads nor writes it. It holds the class name
        /// as text.
        /// </summary>
        public const string TagName = "hpLedmPrintConfigCap";


    }
}
