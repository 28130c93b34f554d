using System.Xml.Serialization;

namespace Com.HP.App.HPTools.Storage
{
    /// <summary>
    /// The DfA section of the preferences file (element DfA): where the care-pack values and the
    /// management applications' policy values live in the registry.
    /// </summary>
    [XmlRoot("DfA", Namespace = "", IsNullable = false)]
    public class ManifestDfA
    {
        public ManifestDfACarePack CarePack;

        [XmlElement("ManagementApplication")]
        public ManifestDfAManagementApplication[] ManagementApplication;
    }
}
