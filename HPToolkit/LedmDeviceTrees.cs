// Written for this project: stands in for the missing save/restore definition classes of an LEDM
// product's <product>_trees.xml, read by BeldaFen StoreLEDMSettingsToHost. Members are those it reads.
using System.Xml.Serialization;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// The LEDM trees a device's settings are saved from: the default list, and per-model lists
    /// that replace it.
    /// </summary>
    public class LedmDeviceTrees
    {
        [XmlElement("Tree")]
        public DeviceTree[] Tree;

        [XmlElement("ModelTree")]
        public DeviceModelTree[] ModelTree;
    }

    /// <summary>
    /// One tree: its name (the LEDM tree name), the assembly of its data object, whether restore
    /// replaces the printer's tree, the XSLT under the product's transforms folder that picks the
    /// saved values, and whether it is a fax tree (saved only while fax is on).
    /// </summary>
    public class DeviceTree
    {
        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public string assembly;

        [XmlAttribute]
        public string resetExistingTree;

        [XmlAttribute]
        public string transform;

        [XmlAttribute]
        public bool isFaxTree;

        [XmlIgnore]
        public bool isFaxTreeSpecified;
    }

    /// <summary>
    /// Trees for the models named in name, a comma-separated list.
    /// </summary>
    public class DeviceModelTree
    {
        [XmlAttribute]
        public string name;

        [XmlElement("Tree")]
        public DeviceTree[] Tree;
    }
}
