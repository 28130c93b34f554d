using System.Xml.Serialization;

namespace Com.HP.App.HPTools.Storage
{
    /// <summary>
    /// The care-pack entry of the DfA section: the application instance id and the registry key
    /// under which AppName\DfA holds the care-pack values.
    /// </summary>
    public class ManifestDfACarePack
    {
        [XmlAttribute]
        public string appID;

        public ManifestDfARegKey RegKey;
    }
}
