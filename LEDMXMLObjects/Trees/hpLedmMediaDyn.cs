/*
 * Holds the media settings document as an object that XmlSerializer reads and writes. It contains
 * optional flags, two default media names, transfer belt settings and a repeated list of
 * print-mode records, one per media type. Each optional non-string member has three parts: a
 * backing field, a property whose setter also raises a matching Specified flag, and an XmlIgnore'd
 * Specified field that XmlSerializer checks before writing the element. GetPrintModeSetting and
 * SetPrintModeSetting find a print-mode record by media type name. They then pick the property to
 * read or write by reflection, from the name of an ItemChoiceType value. SetPrintModeSetting
 * appends a new record when the media type has none yet.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The media settings: default paper, print modes per media type (MediaDyn).
    /// </summary>
    public class hpLedmMediaDyn : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build the object while reading
        /// a document. The other constructors hand the discovery tree, and optionally the raw XML
        /// as bytes or text, to the LowEndDataModel constructors.
        /// </summary>
        public hpLedmMediaDyn()
        {
        }

        public hpLedmMediaDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmMediaDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmMediaDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// The backing field is kept apart from the property so that the setter can raise the
        /// Specified flag as well as store the value.
        /// </summary>
        private bool _backgroundFineStreakReductionEnabled;

        public bool BackgroundFineStreakReductionEnabled
        {
            get { return _backgroundFineStreakReductionEnabled; }
            // Any assignment marks the value as present, false included. Setting
            // BackgroundFineStreakReductionEnabled = false therefore still writes the element with
            // false. Only clearing BackgroundFineStreakReductionEnabledSpecified afterwards leaves
            // the element out.
            set { _backgroundFineStreakReductionEnabled = value; BackgroundFineStreakReductionEnabledSpecified = true; }
        }

        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus Specified as that member's
        /// presence flag, and writes the member only while the flag is true. XmlIgnore keeps the
        /// flag itself out of the XML. On a fresh object the flag is false, so an option that was
        /// never touched is omitted rather than written as false.
        /// </summary>
        [XmlIgnore]
        public bool BackgroundFineStreakReductionEnabledSpecified;

        /// <summary>
        /// The bool options from here through Tray1ContaminationReductionEnabled each repeat the
        /// same three parts: a backing field, a property that sets its Specified flag, and the
        /// ignored flag.
        /// </summary>
        private bool _backgroundTonerEnabled;

        public bool BackgroundTonerEnabled
        {
            get { return _backgroundTonerEnabled; }
            set { _backgroundTonerEnabled = value; BackgroundTonerEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool BackgroundTonerEnabledSpecified;

        private bool _caCO3PaperOptimizationEnabled;

        public bool CaCO3PaperOptimizationEnabled
        {
            get { return _caCO3PaperOptimizationEnabled; }
            set { _caCO3PaperOptimizationEnabled = value; CaCO3PaperOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool CaCO3PaperOptimizationEnabledSpecified;

        private bool _colorRegistrationOptimizationEnabled;

        public bool ColorRegistrationOptimizationEnabled
        {
            get { return _colorRegistrationOptimizationEnabled; }
            set { _colorRegistrationOptimizationEnabled = value; ColorRegistrationOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorRegistrationOptimizationEnabledSpecified;

        /// <summary>
        /// String properties have no Specified flag. XmlSerializer leaves out a null string, so
        /// null stands for "not set" here and in DefaultMediaTypeName.
        /// </summary>
        public string DefaultMediaSizeName { get; set; }

        public string DefaultMediaTypeName { get; set; }

        private bool _drumBandingEnabled;

        public bool DrumBandingEnabled
        {
            get { return _drumBandingEnabled; }
            set { _drumBandingEnabled = value; DrumBandingEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool DrumBandingEnabledSpecified;

        private bool _duplexCondensationReductionEnabled;

        public bool DuplexCondensationReductionEnabled
        {
            get { return _duplexCondensationReductionEnabled; }
            set { _duplexCondensationReductionEnabled = value; DuplexCondensationReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool DuplexCondensationReductionEnabledSpecified;

        private bool _envelopeWrinkleReductionEnabled;

        public bool EnvelopeWrinkleReductionEnabled
        {
            get { return _envelopeWrinkleReductionEnabled; }
            set { _envelopeWrinkleReductionEnabled = value; EnvelopeWrinkleReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool EnvelopeWrinkleReductionEnabledSpecified;

        private bool _extraDrumCleaningEnabled;

        public bool ExtraDrumCleaningEnabled
        {
            get { return _extraDrumCleaningEnabled; }
            set { _extraDrumCleaningEnabled = value; ExtraDrumCleaningEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ExtraDrumCleaningEnabledSpecified;

        private bool _glossPaperOrTransparencyWrapJamReductionEnabled;

        public bool GlossPaperOrTransparencyWrapJamReductionEnabled
        {
            get { return _glossPaperOrTransparencyWrapJamReductionEnabled; }
            set { _glossPaperOrTransparencyWrapJamReductionEnabled = value; GlossPaperOrTransparencyWrapJamReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool GlossPaperOrTransparencyWrapJamReductionEnabledSpecified;

        private bool _glossStabilityOptimizationEnabled;

        public bool GlossStabilityOptimizationEnabled
        {
            get { return _glossStabilityOptimizationEnabled; }
            set { _glossStabilityOptimizationEnabled = value; GlossStabilityOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool GlossStabilityOptimizationEnabledSpecified;

        private bool _highCoverageContinuousPrintingOptimizationEnabled;

        public bool HighCoverageContinuousPrintingOptimizationEnabled
        {
            get { return _highCoverageContinuousPrintingOptimizationEnabled; }
            set { _highCoverageContinuousPrintingOptimizationEnabled = value; HighCoverageContinuousPrintingOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool HighCoverageContinuousPrintingOptimizationEnabledSpecified;

        private bool _humidGlossFilmOptimizationEnabled;

        public bool HumidGlossFilmOptimizationEnabled
        {
            get { return _humidGlossFilmOptimizationEnabled; }
            set { _humidGlossFilmOptimizationEnabled = value; HumidGlossFilmOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool HumidGlossFilmOptimizationEnabledSpecified;

        private bool _humidTransparencyOptimizationEnabled;

        public bool HumidTransparencyOptimizationEnabled
        {
            get { return _humidTransparencyOptimizationEnabled; }
            set { _humidTransparencyOptimizationEnabled = value; HumidTransparencyOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool HumidTransparencyOptimizationEnabledSpecified;

        private bool _jamReductionOptimizeEnabled;

        public bool JamReductionOptimizeEnabled
        {
            get { return _jamReductionOptimizeEnabled; }
            set { _jamReductionOptimizeEnabled = value; JamReductionOptimizeEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool JamReductionOptimizeEnabledSpecified;

        private bool _lightPaperWrapJamReductionEnabled;

        public bool LightPaperWrapJamReductionEnabled
        {
            get { return _lightPaperWrapJamReductionEnabled; }
            set { _lightPaperWrapJamReductionEnabled = value; LightPaperWrapJamReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool LightPaperWrapJamReductionEnabledSpecified;

        private bool _lowCoverageDrumCleaningOptimizationEnabled;

        public bool LowCoverageDrumCleaningOptimizationEnabled
        {
            get { return _lowCoverageDrumCleaningOptimizationEnabled; }
            set { _lowCoverageDrumCleaningOptimizationEnabled = value; LowCoverageDrumCleaningOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool LowCoverageDrumCleaningOptimizationEnabledSpecified;

        private bool _lowLineVoltageOptimizationEnabled;

        public bool LowLineVoltageOptimizationEnabled
        {
            get { return _lowLineVoltageOptimizationEnabled; }
            set { _lowLineVoltageOptimizationEnabled = value; LowLineVoltageOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool LowLineVoltageOptimizationEnabledSpecified;

        private bool _lowTemperatureEnvironmentOptimizationEnabled;

        public bool LowTemperatureEnvironmentOptimizationEnabled
        {
            get { return _lowTemperatureEnvironmentOptimizationEnabled; }
            set { _lowTemperatureEnvironmentOptimizationEnabled = value; LowTemperatureEnvironmentOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool LowTemperatureEnvironmentOptimizationEnabledSpecified;

        private bool _monochromeBandingReductionEnabled;

        public bool MonochromeBandingReductionEnabled
        {
            get { return _monochromeBandingReductionEnabled; }
            set { _monochromeBandingReductionEnabled = value; MonochromeBandingReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool MonochromeBandingReductionEnabledSpecified;

        private bool _reTransferOptimizeEnabled;

        public bool ReTransferOptimizeEnabled
        {
            get { return _reTransferOptimizeEnabled; }
            set { _reTransferOptimizeEnabled = value; ReTransferOptimizeEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ReTransferOptimizeEnabledSpecified;

        private bool _registrationOptimizeEnabled;

        public bool RegistrationOptimizeEnabled
        {
            get { return _registrationOptimizeEnabled; }
            set { _registrationOptimizeEnabled = value; RegistrationOptimizeEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool RegistrationOptimizeEnabledSpecified;

        private bool _thinTransparencyOptimizationEnabled;

        public bool ThinTransparencyOptimizationEnabled
        {
            get { return _thinTransparencyOptimizationEnabled; }
            set { _thinTransparencyOptimizationEnabled = value; ThinTransparencyOptimizationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool ThinTransparencyOptimizationEnabledSpecified;

        private bool _transferMottleReductionEnabled;

        public bool TransferMottleReductionEnabled
        {
            get { return _transferMottleReductionEnabled; }
            set { _transferMottleReductionEnabled = value; TransferMottleReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferMottleReductionEnabledSpecified;

        private bool _tray1ContaminationReductionEnabled;

        public bool Tray1ContaminationReductionEnabled
        {
            get { return _tray1ContaminationReductionEnabled; }
            set { _tray1ContaminationReductionEnabled = value; Tray1ContaminationReductionEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool Tray1ContaminationReductionEnabledSpecified;

        /// <summary>
        /// The typed settings from here to the end of the list use the same Specified pattern as
        /// the bool options.
        /// </summary>
        private TransferBeltCleaningPrintModeSetting _transferBeltCleaningPrintModeSetting;

        public TransferBeltCleaningPrintModeSetting TransferBeltCleaningPrintModeSetting
        {
            get { return _transferBeltCleaningPrintModeSetting; }
            set { _transferBeltCleaningPrintModeSetting = value; TransferBeltCleaningPrintModeSettingSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferBeltCleaningPrintModeSettingSpecified;

        /// <summary>
        /// The cleaning-voltage setting has the type TransferBeltVoltagePrintModeSetting, like the
        /// four voltages below, not the TransferBeltCleaningPrintModeSetting type of the member
        /// above.
        /// </summary>
        private TransferBeltVoltagePrintModeSetting _transferBeltCleaningVoltagePrintModeSetting;

        public TransferBeltVoltagePrintModeSetting TransferBeltCleaningVoltagePrintModeSetting
        {
            get { return _transferBeltCleaningVoltagePrintModeSetting; }
            set { _transferBeltCleaningVoltagePrintModeSetting = value; TransferBeltCleaningVoltagePrintModeSettingSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferBeltCleaningVoltagePrintModeSettingSpecified;

        /// <summary>
        /// TransferBeltVoltageC, K, M and Y each have their own field and Specified flag, so any
        /// subset of the four can be written on its own.
        /// </summary>
        private TransferBeltVoltagePrintModeSetting _transferBeltVoltageC;

        public TransferBeltVoltagePrintModeSetting TransferBeltVoltageC
        {
            get { return _transferBeltVoltageC; }
            set { _transferBeltVoltageC = value; TransferBeltVoltageCSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferBeltVoltageCSpecified;

        private TransferBeltVoltagePrintModeSetting _transferBeltVoltageK;

        public TransferBeltVoltagePrintModeSetting TransferBeltVoltageK
        {
            get { return _transferBeltVoltageK; }
            set { _transferBeltVoltageK = value; TransferBeltVoltageKSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferBeltVoltageKSpecified;

        private TransferBeltVoltagePrintModeSetting _transferBeltVoltageM;

        public TransferBeltVoltagePrintModeSetting TransferBeltVoltageM
        {
            get { return _transferBeltVoltageM; }
            set { _transferBeltVoltageM = value; TransferBeltVoltageMSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferBeltVoltageMSpecified;

        private TransferBeltVoltagePrintModeSetting _transferBeltVoltageY;

        public TransferBeltVoltagePrintModeSetting TransferBeltVoltageY
        {
            get { return _transferBeltVoltageY; }
            set { _transferBeltVoltageY = value; TransferBeltVoltageYSpecified = true; }
        }

        [XmlIgnore]
        public bool TransferBeltVoltageYSpecified;

        /// <summary>
        /// The print modes of each media type.
        /// </summary>
        [XmlElement("MediaTypePrintMode")]
        public MediaTypePrintMode[] MediaTypePrintModes { get; set; }

        /// <summary>
        /// The print modes of one media type.
        /// </summary>
        public class MediaTypePrintMode
        {
            /// <summary>
            /// These property names are the reflection keys. GetPrintModeSetting and
            /// SetPrintModeSetting look them up by the exact, case-sensitive text of an
            /// ItemChoiceType value, so renaming one breaks that lookup. They are also the element
            /// names, lower case, that XmlSerializer reads and writes.
            /// </summary>
            public string mediaTypeName { get; set; }
            public string intent { get; set; }
            /// <summary>
            /// Every setting is a plain string, so SetPrintModeSetting stores whatever text it is
            /// given without any check.
            /// </summary>
            public string printModeSetting { get; set; }
            public string walkupPrintModeSetting { get; set; }
            public string cameraPrintModeSetting { get; set; }
            public string unattendedPrintModeSetting { get; set; }
        }

        /// <summary>
        /// A print-mode value of a media type; null when the document has none.
        /// </summary>
        public string GetPrintModeSetting(ItemChoiceType kind, string mediaTypeName)
        {
            // A null MediaTypePrintModes is walked as an empty array, so the method returns null.
            foreach (MediaTypePrintMode mode in MediaTypePrintModes ?? new MediaTypePrintMode[0])
            {
                // Names are compared with ordinal, case-sensitive ==. The first match wins, so
                // when one media type has duplicate records only the earliest is read.
                if (mode.mediaTypeName == mediaTypeName)
                {
                    // Type.GetProperty returns null when no property has kind's name, and GetValue
                    // on that null throws NullReferenceException. The cast to string always holds
                    // because every property of MediaTypePrintMode is a string. Example: if
                    // kind.ToString() is "walkupPrintModeSetting", the result is
                    // mode.walkupPrintModeSetting.
                    return (string)typeof(MediaTypePrintMode).GetProperty(kind.ToString()).GetValue(mode, null);
                }
            }
            // Null means either that there is no record for this media type, or that the record
            // exists but that property was never set. A caller cannot tell the two cases apart.
            return null;
        }

        public void SetPrintModeSetting(ItemChoiceType kind, string mediaTypeName, string value)
        {
            MediaTypePrintMode found = null;
            // The loop does not stop at a match. With duplicate records for one media type, the
            // last one is updated, while GetPrintModeSetting reads the first.
            foreach (MediaTypePrintMode mode in MediaTypePrintModes ?? new MediaTypePrintMode[0])
            {
                if (mode.mediaTypeName == mediaTypeName)
                {
                    found = mode;
                }
            }
            // For an unknown media type, a new record holding only the name is appended before the
            // setting is written into it.
            if (found == null)
            {
                found = new MediaTypePrintMode();
                found.mediaTypeName = mediaTypeName;
                // Arrays have a fixed length, so the records are copied into an ArrayList,
                // extended, and turned back into a new array. Any reference to the old array held
                // elsewhere does not see the new record. Example: records for two media types
                // become a three-element array with the new record last.
                ArrayList modes = new ArrayList(MediaTypePrintModes ?? new MediaTypePrintMode[0]);
                modes.Add(found);
                MediaTypePrintModes = (MediaTypePrintMode[])modes.ToArray(typeof(MediaTypePrintMode));
            }
            // This is the same reflection lookup as in GetPrintModeSetting. If kind has no
            // matching property, SetValue throws, and by then a new record may already have been
            // appended.
            typeof(MediaTypePrintMode).GetProperty(kind.ToString()).SetValue(found, value, null);
        }
    }
}
