// Written for this project: stands in for the missing PLS XML class PrintModes
// (/hp/device/print_modes.xml) and its element types. Members are those BeldaFen PrintModesControl
// reads and writes.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// The print modes tree ("PrintModes"): per media type the current settings and the values
    /// the device offers for them (a media type the device lacks has neither), then the on/off
    /// options (a null list means unsupported; -1 means unknown) and the optimize options (present
    /// when Specified; the value is the index of the choice).
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Device, IsNullable = false)]
    public class PrintModes
    {
        public PrintModeSettings PlainMediaType;
        public PrintModeSettingsList PlainMediaTypeList;

        public PrintModeSettings LightMediaType;
        public PrintModeSettingsList LightMediaTypeList;

        public PrintModeSettings HeavyMediaType;
        public PrintModeSettingsList HeavyMediaTypeList;

        public PrintModeSettings CardStockMediaType;
        public PrintModeSettingsList CardStockMediaTypeList;

        public PrintModeSettings HPPremiumCoverMediaType;
        public PrintModeSettingsList HPPremiumCoverMediaTypeList;

        public PrintModeSettings BondMediaType;
        public PrintModeSettingsList BondMediaTypeList;

        public PrintModeSettings ColoredMediaType;
        public PrintModeSettingsList ColoredMediaTypeList;

        public PrintModeSettings PreprintedMediaType;
        public PrintModeSettingsList PreprintedMediaTypeList;

        public PrintModeSettings PrepunchedMediaType;
        public PrintModeSettingsList PrepunchedMediaTypeList;

        public PrintModeSettings RecycledMediaType;
        public PrintModeSettingsList RecycledMediaTypeList;

        public PrintModeSettings LightGlossyMediaType;
        public PrintModeSettingsList LightGlossyMediaTypeList;

        public PrintModeSettings GlossMediaType;
        public PrintModeSettingsList GlossMediaTypeList;

        public PrintModeSettings HeavyGlossMediaType;
        public PrintModeSettingsList HeavyGlossMediaTypeList;

        public PrintModeSettings HPPremiumPlusPhotoMediaType;
        public PrintModeSettingsList HPPremiumPlusPhotoMediaTypeList;

        public PrintModeSettings LabelsMediaType;
        public PrintModeSettingsList LabelsMediaTypeList;

        public PrintModeSettings EnvelopeMediaType;
        public PrintModeSettingsList EnvelopeMediaTypeList;

        public PrintModeSettings HeavyEnvelopeMediaType;
        public PrintModeSettingsList HeavyEnvelopeMediaTypeList;

        public PrintModeSettings ToughMediaType;
        public PrintModeSettingsList ToughMediaTypeList;

        public PrintModeSettings RoughMediaType;
        public PrintModeSettingsList RoughMediaTypeList;

        public PrintModeSettings TransparencyMediaType;
        public PrintModeSettingsList TransparencyMediaTypeList;

        public PrintModeSettings LetterheadMediaType;
        public PrintModeSettingsList LetterheadMediaTypeList;

        public PrintModeSettings ExtraHeavyMediaType;
        public PrintModeSettingsList ExtraHeavyMediaTypeList;

        public PrintModeSettings IntermediateMediaType;
        public PrintModeSettingsList IntermediateMediaTypeList;

        public PrintModeSettings HPMattePhotoMediaType;
        public PrintModeSettingsList HPMattePhotoMediaTypeList;

        public PrintModeSettings HPCoverMediaType;
        public PrintModeSettingsList HPCoverMediaTypeList;

        public PrintModeSettings HPGlossyPhotoMediaType;
        public PrintModeSettingsList HPGlossyPhotoMediaTypeList;

        public sbyte BackgroundToner;
        public PrintModeOnOffList BackgroundTonerList;

        public sbyte ExtraCleaning;
        public PrintModeOnOffList ExtraCleaningList;

        public sbyte TrailingEdgeFull;
        public PrintModeOnOffList TrailingEdgeFullList;

        public sbyte TrailingEdgeHalf;
        public PrintModeOnOffList TrailingEdgeHalfList;

        public sbyte MottlePrevention;
        public PrintModeOnOffList MottlePreventionList;

        public sbyte CaCO3PaperOptimize;
        [XmlIgnore]
        public bool CaCO3PaperOptimizeSpecified;

        public sbyte TalcPaperOptimize;
        [XmlIgnore]
        public bool TalcPaperOptimizeSpecified;

        public sbyte Background1Optimize;
        [XmlIgnore]
        public bool Background1OptimizeSpecified;

        public sbyte Background2Optimize;
        [XmlIgnore]
        public bool Background2OptimizeSpecified;

        public sbyte TransparencyOptimize;
        [XmlIgnore]
        public bool TransparencyOptimizeSpecified;

        public sbyte RegistrationOptimize;
        [XmlIgnore]
        public bool RegistrationOptimizeSpecified;

        public sbyte LongPaperOptimize;
        [XmlIgnore]
        public bool LongPaperOptimizeSpecified;

        public sbyte PreRotationOptimize;
        [XmlIgnore]
        public bool PreRotationOptimizeSpecified;

        public sbyte ReTransferOptimize;
        [XmlIgnore]
        public bool ReTransferOptimizeSpecified;

        public sbyte FuserTempOptimize;
        [XmlIgnore]
        public bool FuserTempOptimizeSpecified;
        public PrintModeOptimizeList FuserTempOptimizeList;

        public sbyte Tray1Optimize;
        [XmlIgnore]
        public bool Tray1OptimizeSpecified;
        public PrintModeOptimizeList Tray1OptimizeList;

        public sbyte BeltContactOptimize;
        [XmlIgnore]
        public bool BeltContactOptimizeSpecified;
        public PrintModeOptimizeList BeltContactOptimizeList;
    }

    /// <summary>
    /// The current settings of one media type; a setting the device lacks is not Specified.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrintModeSettings
    {
        public sbyte Fusing;
        [XmlIgnore]
        public bool FusingSpecified;

        public sbyte Transfer;
        [XmlIgnore]
        public bool TransferSpecified;

        public sbyte Toner;
        [XmlIgnore]
        public bool TonerSpecified;

        public sbyte DuplexTransfer;
        [XmlIgnore]
        public bool DuplexTransferSpecified;

        public sbyte Discharge;
        [XmlIgnore]
        public bool DischargeSpecified;
    }

    /// <summary>
    /// The values offered for each setting of one media type.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrintModeSettingsList
    {
        public PrintModeLevelList FusingList;
        public PrintModeLevelList TransferList;
        public PrintModeLevelList TonerList;
        public PrintModeLevelList DuplexTransferList;
        public PrintModeOnOffList DischargeList;
    }

    // The value lists below are read by BeldaFen ComboBoxEnumEntryMapper through reflection: each
    // public field without attributes is one choice (its name is the DeviceStringMap key, its
    // value the setting), offered when its Specified flag is set. Give the value fields no
    // attributes, or the mapper skips them.

    /// <summary>
    /// Lower, normal and higher levels of a setting.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrintModeLevelList
    {
        public sbyte Lower;
        [XmlIgnore]
        public bool LowerSpecified;

        public sbyte Normal;
        [XmlIgnore]
        public bool NormalSpecified;

        public sbyte Higher;
        [XmlIgnore]
        public bool HigherSpecified;
    }

    /// <summary>
    /// Off and on.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrintModeOnOffList
    {
        public sbyte Off;
        [XmlIgnore]
        public bool OffSpecified;

        public sbyte On;
        [XmlIgnore]
        public bool OnSpecified;
    }

    /// <summary>
    /// The choices of an optimize option, whose value is the choice's index.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrintModeOptimizeList
    {
        public sbyte Normal;
        [XmlIgnore]
        public bool NormalSpecified;

        public sbyte Alternate;
        [XmlIgnore]
        public bool AlternateSpecified;
    }
}
