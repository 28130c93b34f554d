using System.Xml.Serialization;

namespace Com.HP.App.HPTools.Storage
{
    /// <summary>
    /// A registry key of the DfA section: its path (text) and its hive, "HKLM" or "HKCU".
    /// </summary>
    public class ManifestDfARegKey
    {
        [XmlAttribute]
        public string hive;

        [XmlText]
        public string Value;
    }
}
