// Written for this project: stands in for the missing PLS XML class AlertTreeSupplyStatus
// (/hp/device/alert_tree_supply_status.xml) and its four colour classes. Members are those HPAppTools
// DeviceStatusProcessor reads.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// Pages remaining and part number of each toner supply ("AlertTreeSupplyStatus").
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Device, IsNullable = false)]
    public class AlertTreeSupplyStatus
    {
        public AlertTreeSupplyStatusBlackSupply BlackSupply;
        public AlertTreeSupplyStatusYellowSupply YellowSupply;
        public AlertTreeSupplyStatusMagentaSupply MagentaSupply;
        public AlertTreeSupplyStatusCyanSupply CyanSupply;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class AlertTreeSupplyStatusBlackSupply
    {
        public string PagesRemaining;
        public string PartNumber;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class AlertTreeSupplyStatusYellowSupply
    {
        public string PagesRemaining;
        public string PartNumber;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class AlertTreeSupplyStatusMagentaSupply
    {
        public string PagesRemaining;
        public string PartNumber;
    }

    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class AlertTreeSupplyStatusCyanSupply
    {
        public string PagesRemaining;
        public string PartNumber;
    }
}
