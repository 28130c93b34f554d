// Written for this project: stands in for the missing PLS "static tree" classes
// (Com.HP.HPXML.PLSXML.StaticTree; /hp/device/static_tree.xml, root element Phx) and
// DataDefinitions. HPAppTools EnumEntryMapper and DeviceStatusProcessor read them by reflection over
// public fields: the status codes are short fields (the field name is the DeviceStringMap key,
// <name>_1 and <name>_2), and the class that declares a code in AlertDeviceStatusDefinitions is
// its severity. Keep these as fields, and keep strings and arrays out of the definition classes.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML.StaticTree
{
    /// <summary>
    /// The static tree ("StaticTree"): the status codes the device reports and their severity
    /// classes.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Device, IsNullable = false)]
    public class Phx
    {
        public DeviceStatusSupport DeviceStatusSupport;
        public AlertDeviceStatusDefinitions AlertDeviceStatusSupport;
    }

    /// <summary>
    /// The status codes the device supports; a code is supported when its element is present
    /// (the Specified flag).
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class DeviceStatusSupport
    {
        public short DevStatusReady;
        [XmlIgnore]
        public bool DevStatusReadySpecified;

        public short DevStatusPrinting;
        [XmlIgnore]
        public bool DevStatusPrintingSpecified;

        public short DevStatusPaperJam;
        [XmlIgnore]
        public bool DevStatusPaperJamSpecified;

        public short DevStatusDoorOpen;
        [XmlIgnore]
        public bool DevStatusDoorOpenSpecified;

        public short DevStatusTray1PaperOut;
        [XmlIgnore]
        public bool DevStatusTray1PaperOutSpecified;

        public short DevStatusManualFeed;
        [XmlIgnore]
        public bool DevStatusManualFeedSpecified;

        public short DevStatusPressCheckmark;
        [XmlIgnore]
        public bool DevStatusPressCheckmarkSpecified;

        public short DevStatusPaperSizeLetter;
        [XmlIgnore]
        public bool DevStatusPaperSizeLetterSpecified;

        public short DevStatusPaperTypePlain;
        [XmlIgnore]
        public bool DevStatusPaperTypePlainSpecified;

        public short DevStatusOrderBlack;
        [XmlIgnore]
        public bool DevStatusOrderBlackSpecified;

        public short DevStatusOrderCyan;
        [XmlIgnore]
        public bool DevStatusOrderCyanSpecified;

        public short DevStatusOrderMagenta;
        [XmlIgnore]
        public bool DevStatusOrderMagentaSpecified;

        public short DevStatusOrderYellow;
        [XmlIgnore]
        public bool DevStatusOrderYellowSpecified;

        public short DevStatusOrderSupplies;
        [XmlIgnore]
        public bool DevStatusOrderSuppliesSpecified;

        public short DevStatusReplaceBlack;
        [XmlIgnore]
        public bool DevStatusReplaceBlackSpecified;

        public short DevStatusReplaceCyan;
        [XmlIgnore]
        public bool DevStatusReplaceCyanSpecified;

        public short DevStatusReplaceMagenta;
        [XmlIgnore]
        public bool DevStatusReplaceMagentaSpecified;

        public short DevStatusReplaceYellow;
        [XmlIgnore]
        public bool DevStatusReplaceYellowSpecified;

        public short DevStatusReplaceSuppliesOverrideInUse;
        [XmlIgnore]
        public bool DevStatusReplaceSuppliesOverrideInUseSpecified;

        public short DevStatusReplaceBlackOverrideInUse;
        [XmlIgnore]
        public bool DevStatusReplaceBlackOverrideInUseSpecified;

        public short DevStatusReplaceCyanOverrideInUse;
        [XmlIgnore]
        public bool DevStatusReplaceCyanOverrideInUseSpecified;

        public short DevStatusReplaceMagentaOverrideInUse;
        [XmlIgnore]
        public bool DevStatusReplaceMagentaOverrideInUseSpecified;

        public short DevStatusReplaceYellowOverrideInUse;
        [XmlIgnore]
        public bool DevStatusReplaceYellowOverrideInUseSpecified;
    }

    /// <summary>
    /// The alerting codes grouped by severity class; HPAppTools DeviceStatusProcessor compares the class
    /// names.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class AlertDeviceStatusDefinitions
    {
        public PrinterWarningDefinitions PrinterWarnings;
        public SupplyWarningDefinitions SuppliesWarnings;
        public PrintAlertDefinitions PrintAlerts;
        public SupplyAlertDefinitions SupplyAlerts;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrinterWarningDefinitions
    {
        public short DevStatusManualFeed;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class SupplyWarningDefinitions
    {
        public short DevStatusOrderBlack;
        public short DevStatusOrderYellow;
        public short DevStatusOrderMagenta;
        public short DevStatusOrderCyan;
        public short DevStatusOrderSupplies;
        public short DevStatusReplaceSuppliesOverrideInUse;
        public short DevStatusReplaceBlackOverrideInUse;
        public short DevStatusReplaceCyanOverrideInUse;
        public short DevStatusReplaceMagentaOverrideInUse;
        public short DevStatusReplaceYellowOverrideInUse;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class PrintAlertDefinitions
    {
        public short DevStatusPaperJam;
        public short DevStatusDoorOpen;
        public short DevStatusTray1PaperOut;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class SupplyAlertDefinitions
    {
        public short DevStatusReplaceBlack;
        public short DevStatusReplaceCyan;
        public short DevStatusReplaceMagenta;
        public short DevStatusReplaceYellow;
    }

    /// <summary>
    /// A numeric range (BeldaFen ComboBoxEnumEntryMapper.ProcessComboBoxRange).
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class DataDefinitions
    {
        [XmlAttribute]
        public decimal dataRangeBegin;

        [XmlAttribute]
        public decimal dataRangeEnd;
    }
}
