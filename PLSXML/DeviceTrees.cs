// Written for this project: stands in for the missing save/restore definition classes of
// <product>_trees.xml (namespace Com.HP.HPXML.PLSXML.Utility, as BeldaFen StoreSettingsToHost
// imports it). Members are those StoreSettingsToHost reads.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML.Utility
{
    /// <summary>
    /// The trees a PLS device's settings are saved from: the default list, and per-model lists
    /// that replace it.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Trees)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Trees, IsNullable = false)]
    public class DeviceTrees
    {
        [XmlElement("Tree")]
        public DTTree[] Tree;

        [XmlElement("ModelTree")]
        public DTModelTree[] ModelTree;
    }

    /// <summary>
    /// One tree: its name (the PLS tree name), how it is restored (conversion, e.g. key_value),
    /// its standalone element ("none" for none), the object it is set through, whether restore
    /// includes it, and the paths of child elements left out of the save.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Trees)]
    public class DTTree
    {
        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public string conversion;

        [XmlAttribute]
        public string standaloneElement;

        [XmlAttribute]
        public string setObject;

        [XmlAttribute]
        public bool includeInSaveSettings;

        [XmlElement("skipNode")]
        public string[] skipNode;
    }

    /// <summary>
    /// Trees for the models named in name, a comma-separated list.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Trees)]
    public class DTModelTree
    {
        [XmlAttribute]
        public string name;

        [XmlElement("Tree")]
        public DTTree[] Tree;
    }
}
