// Written for this project: stands in for the missing PLS XML class AlertTree
// (/hp/device/alert_tree.xml). Its one member is the one Alerts LEDMXMLStateDevice reads.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// The alert tree ("AlertTree"); DeviceReady is 1 when the device is ready.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Device, IsNullable = false)]
    public class AlertTree
    {
        public int DeviceReady;
    }
}
