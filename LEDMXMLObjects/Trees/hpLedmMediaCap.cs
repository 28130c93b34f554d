/*
 * Holds a printer's media capabilities for XmlSerializer on top of LowEndDataModel: a run of
 * optional feature flags, lists of allowed values, and a MediaTypeCap entry per media type. Each
 * bool feature pairs a backing field with a public XSpecified flag raised by its setter. A feature
 * that was never read or assigned is left out when written and can be told apart from one reported
 * as false. The lookup methods go through Cap, which finds a media type's entry by name.
 * BasicPrintModeSettings returns that entry's intents and ExtendedMediaTypeSupported its Extended
 * flag, while ExtendedPrintModeSettings returns the shared list of extended values.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The media capabilities: print modes per media type (MediaCap).
    /// </summary>
    public class hpLedmMediaCap : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer creates the object through a public parameterless constructor before
        /// filling its members, so this one must stay even though it sets nothing.
        /// </summary>
        public hpLedmMediaCap()
        {
        }

        /// <summary>
        /// The other constructors pass the discovery tree, and the document as bytes or text,
        /// unchanged to LowEndDataModel.
        /// </summary>
        public hpLedmMediaCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmMediaCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmMediaCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// A feature reported as false and one missing from the document both read false here. Only
        /// BackgroundFineStreakReductionSupportedSpecified separates them, so telling whether the
        /// printer reported support takes both the flag and the value.
        /// </summary>
        private bool _backgroundFineStreakReductionSupported;

        public bool BackgroundFineStreakReductionSupported
        {
            get { return _backgroundFineStreakReductionSupported; }
            // The setter raises the flag for false as well as true, so the serializer's own
            // assignment while reading also marks the element present.
            set { _backgroundFineStreakReductionSupported = value; BackgroundFineStreakReductionSupportedSpecified = true; }
        }

        /// <summary>
        /// XmlSerializer checks this public Specified field before writing the matching element and
        /// sets it when reading that element, while XmlIgnore keeps the flag out of the document.
        /// Every bool feature below repeats this trio of field, property and flag.
        /// </summary>
        [XmlIgnore]
        public bool BackgroundFineStreakReductionSupportedSpecified;

        private bool _backgroundTonerSupported;

        public bool BackgroundTonerSupported
        {
            get { return _backgroundTonerSupported; }
            set { _backgroundTonerSupported = value; BackgroundTonerSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool BackgroundTonerSupportedSpecified;

        private bool _caCO3PaperOptimizationSupported;

        public bool CaCO3PaperOptimizationSupported
        {
            get { return _caCO3PaperOptimizationSupported; }
            set { _caCO3PaperOptimizationSupported = value; CaCO3PaperOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool CaCO3PaperOptimizationSupportedSpecified;

        private bool _colorRegistrationOptimizationSupported;

        public bool ColorRegistrationOptimizationSupported
        {
            get { return _colorRegistrationOptimizationSupported; }
            set { _colorRegistrationOptimizationSupported = value; ColorRegistrationOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorRegistrationOptimizationSupportedSpecified;

        /// <summary>
        /// XmlArrayItem makes one wrapper element named DefaultMediaSizeNameSupport, holding a
        /// DefaultMediaSizeName element per value; without the wrapper the array stays null.
        /// </summary>
        [XmlArrayItem("DefaultMediaSizeName")]
        public string[] DefaultMediaSizeNameSupport { get; set; }

        [XmlArrayItem("DefaultMediaType")]
        public string[] DefaultMediaTypeSupport { get; set; }

        private bool _drumBandingSupported;

        public bool DrumBandingSupported
        {
            get { return _drumBandingSupported; }
            set { _drumBandingSupported = value; DrumBandingSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool DrumBandingSupportedSpecified;

        private bool _duplexCondensationReductionSupported;

        public bool DuplexCondensationReductionSupported
        {
            get { return _duplexCondensationReductionSupported; }
            set { _duplexCondensationReductionSupported = value; DuplexCondensationReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool DuplexCondensationReductionSupportedSpecified;

        private bool _envelopeWrinkleReductionSupported;

        public bool EnvelopeWrinkleReductionSupported
        {
            get { return _envelopeWrinkleReductionSupported; }
            set { _envelopeWrinkleReductionSupported = value; EnvelopeWrinkleReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool EnvelopeWrinkleReductionSupportedSpecified;

        private bool _extraDrumCleaningSupported;

        public bool ExtraDrumCleaningSupported
        {
            get { return _extraDrumCleaningSupported; }
            set { _extraDrumCleaningSupported = value; ExtraDrumCleaningSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ExtraDrumCleaningSupportedSpecified;

        private bool _glossPaperOrTransparencyWrapJamReductionSupported;

        public bool GlossPaperOrTransparencyWrapJamReductionSupported
        {
            get { return _glossPaperOrTransparencyWrapJamReductionSupported; }
            set { _glossPaperOrTransparencyWrapJamReductionSupported = value; GlossPaperOrTransparencyWrapJamReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool GlossPaperOrTransparencyWrapJamReductionSupportedSpecified;

        private bool _glossStabilityOptimizationSupported;

        public bool GlossStabilityOptimizationSupported
        {
            get { return _glossStabilityOptimizationSupported; }
            set { _glossStabilityOptimizationSupported = value; GlossStabilityOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool GlossStabilityOptimizationSupportedSpecified;

        private bool _highCoverageContinousPrintOptimizationSupported;

        public bool HighCoverageContinousPrintOptimizationSupported
        {
            get { return _highCoverageContinousPrintOptimizationSupported; }
            set { _highCoverageContinousPrintOptimizationSupported = value; HighCoverageContinousPrintOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool HighCoverageContinousPrintOptimizationSupportedSpecified;

        private bool _humidGlossFilmOptimizationSupported;

        public bool HumidGlossFilmOptimizationSupported
        {
            get { return _humidGlossFilmOptimizationSupported; }
            set { _humidGlossFilmOptimizationSupported = value; HumidGlossFilmOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool HumidGlossFilmOptimizationSupportedSpecified;

        private bool _humidTransparencyOptimizationSupported;

        public bool HumidTransparencyOptimizationSupported
        {
            get { return _humidTransparencyOptimizationSupported; }
            set { _humidTransparencyOptimizationSupported = value; HumidTransparencyOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool HumidTransparencyOptimizationSupportedSpecified;

        private bool _jamReductionOptimizeSupported;

        public bool JamReductionOptimizeSupported
        {
            get { return _jamReductionOptimizeSupported; }
            set { _jamReductionOptimizeSupported = value; JamReductionOptimizeSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool JamReductionOptimizeSupportedSpecified;

        private bool _lightPaperWrapJamReductionSupported;

        public bool LightPaperWrapJamReductionSupported
        {
            get { return _lightPaperWrapJamReductionSupported; }
            set { _lightPaperWrapJamReductionSupported = value; LightPaperWrapJamReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool LightPaperWrapJamReductionSupportedSpecified;

        private bool _lowCoverageDrumCleaningOptimizationSupported;

        public bool LowCoverageDrumCleaningOptimizationSupported
        {
            get { return _lowCoverageDrumCleaningOptimizationSupported; }
            set { _lowCoverageDrumCleaningOptimizationSupported = value; LowCoverageDrumCleaningOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool LowCoverageDrumCleaningOptimizationSupportedSpecified;

        private bool _lowLineVoltageOptimizationSupported;

        public bool LowLineVoltageOptimizationSupported
        {
            get { return _lowLineVoltageOptimizationSupported; }
            set { _lowLineVoltageOptimizationSupported = value; LowLineVoltageOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool LowLineVoltageOptimizationSupportedSpecified;

        private bool _lowTemperatureEnvironmentOptimizationSupported;

        public bool LowTemperatureEnvironmentOptimizationSupported
        {
            get { return _lowTemperatureEnvironmentOptimizationSupported; }
            set { _lowTemperatureEnvironmentOptimizationSupported = value; LowTemperatureEnvironmentOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool LowTemperatureEnvironmentOptimizationSupportedSpecified;

        private bool _monochromeBandingReductionSupported;

        public bool MonochromeBandingReductionSupported
        {
            get { return _monochromeBandingReductionSupported; }
            set { _monochromeBandingReductionSupported = value; MonochromeBandingReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool MonochromeBandingReductionSupportedSpecified;

        private bool _reTransferOptimizeSupported;

        public bool ReTransferOptimizeSupported
        {
            get { return _reTransferOptimizeSupported; }
            set { _reTransferOptimizeSupported = value; ReTransferOptimizeSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ReTransferOptimizeSupportedSpecified;

        private bool _registrationOptimizeSupported;

        public bool RegistrationOptimizeSupported
        {
            get { return _registrationOptimizeSupported; }
            set { _registrationOptimizeSupported = value; RegistrationOptimizeSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool RegistrationOptimizeSupportedSpecified;

        /// <summary>
        /// The reset addresses are kept as plain strings from the document; nothing in this class
        /// builds or checks them.
        /// </summary>
        public string ResetBasicPrintModeSettingsUrl { get; set; }

        public string ResetExtendedPrintModeSettingsUrl { get; set; }

        private bool _thinTransparencyOptimizationSupported;

        public bool ThinTransparencyOptimizationSupported
        {
            get { return _thinTransparencyOptimizationSupported; }
            set { _thinTransparencyOptimizationSupported = value; ThinTransparencyOptimizationSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool ThinTransparencyOptimizationSupportedSpecified;

        /// <summary>
        /// The transfer-belt lists keep their values as text, with one item element per value
        /// inside a wrapper named after the property.
        /// </summary>
        [XmlArrayItem("TransferBeltCleaning")]
        public string[] TransferBeltCleaningSupport { get; set; }

        [XmlArrayItem("TransferBeltCleaningVoltage")]
        public string[] TransferBeltCleaningVoltageSupport { get; set; }

        [XmlArrayItem("TransferBeltVoltageC")]
        public string[] TransferBeltVoltageCSupport { get; set; }

        [XmlArrayItem("TransferBeltVoltageK")]
        public string[] TransferBeltVoltageKSupport { get; set; }

        [XmlArrayItem("TransferBeltVoltageM")]
        public string[] TransferBeltVoltageMSupport { get; set; }

        [XmlArrayItem("TransferBeltVoltageY")]
        public string[] TransferBeltVoltageYSupport { get; set; }

        private bool _transferMottleReductionSupported;

        public bool TransferMottleReductionSupported
        {
            get { return _transferMottleReductionSupported; }
            set { _transferMottleReductionSupported = value; TransferMottleReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferMottleReductionSupportedSpecified;

        private bool _tray1ContaminationReductionSupported;

        public bool Tray1ContaminationReductionSupported
        {
            get { return _tray1ContaminationReductionSupported; }
            set { _tray1ContaminationReductionSupported = value; Tray1ContaminationReductionSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool Tray1ContaminationReductionSupportedSpecified;

        /// <summary>
        /// The print-mode values each media type takes.
        /// </summary>
        [XmlElement("MediaTypeCap")]
        public MediaTypeCap[] MediaTypeCaps { get; set; }

        /// <summary>
        /// The print modes one media type takes.
        /// </summary>
        public class MediaTypeCap
        {
            /// <summary>
            /// Cap compares this name with ordinal, case-sensitive equality, so a lookup name must
            /// match the document's text exactly. A null lookup name matches only an entry whose
            /// name is also null.
            /// </summary>
            public string MediaTypeName { get; set; }

            /// <summary>
            /// Intent and PrintModeSetting are repeated elements placed directly inside the entry,
            /// with no wrapper.
            /// </summary>
            [XmlElement("Intent")]
            public string[] Intent { get; set; }

            [XmlElement("PrintModeSetting")]
            public string[] PrintModeSetting { get; set; }

            /// <summary>
            /// This property has no Specified flag, so an absent Extended element reads false, the
            /// same as an explicit false. ExtendedMediaTypeSupported therefore reports such types
            /// as not extended.
            /// </summary>
            public bool Extended { get; set; }
        }

        /// <summary>
        /// The values of the extended print modes, the same for every media type.
        /// </summary>
        [XmlArrayItem("PrintModeSetting")]
        public string[] ExtendedPrintModeSettingSupport { get; set; }

        /// <summary>
        /// The fusing, transfer, duplex transfer and toner lists all use PrintModeSetting as their
        /// item name; only their wrapper elements, named after the properties, tell them apart.
        /// </summary>
        [XmlArrayItem("PrintModeSetting")]
        public string[] FusingPrintModeSettingsSupport { get; set; }

        [XmlArrayItem("PrintModeSetting")]
        public string[] TransferPrintModeSettingsSupport { get; set; }

        [XmlArrayItem("PrintModeSetting")]
        public string[] DuplexTransferPrintModeSettingsSupport { get; set; }

        [XmlArrayItem("PrintModeSetting")]
        public string[] TonerPrintModeSettingsSupport { get; set; }

        /// <summary>
        /// The intents (basic print modes) a media type takes.
        /// </summary>
        public Array BasicPrintModeSettings(string mediaTypeName)
        {
            // Goes through Cap, so a name missing from MediaTypeCaps, or a null MediaTypeCaps,
            // yields null. A found entry's Intent string array is returned as it is, typed as
            // Array.
            MediaTypeCap cap = Cap(mediaTypeName);
            return cap == null ? null : cap.Intent;
        }

        /// <summary>
        /// The values a print mode takes.
        /// </summary>
        public Array ExtendedPrintModeSettings(ItemChoiceType kind)
        {
            // Returns the shared ExtendedPrintModeSettingSupport list as read; it is null when the
            // document had no such wrapper.
            return ExtendedPrintModeSettingSupport;
        }

        /// <summary>
        /// Whether a media type has extended print modes.
        /// </summary>
        public bool ExtendedMediaTypeSupported(string mediaTypeName)
        {
            // A missing entry and an entry whose Extended is false both give false; only a type
            // listed with Extended true gives true.
            MediaTypeCap cap = Cap(mediaTypeName);
            return cap != null && cap.Extended;
        }

        /// <summary>
        /// Linear search over MediaTypeCaps, shared by BasicPrintModeSettings and
        /// ExtendedMediaTypeSupported; it runs in full on every call, since no index is kept.
        /// </summary>
        private MediaTypeCap Cap(string mediaTypeName)
        {
            // A null MediaTypeCaps is treated as empty, so every lookup then returns null.
            foreach (MediaTypeCap cap in MediaTypeCaps ?? new MediaTypeCap[0])
            {
                // Document order decides between duplicate names: with two entries named the same,
                // only the first is ever returned.
                if (cap.MediaTypeName == mediaTypeName)
                {
                    return cap;
                }
            }
            return null;
        }
    }
}
