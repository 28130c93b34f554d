using System.IO;
using System.Xml;

namespace Com.HP.HPXML
{
    /// <summary>
    /// An XML document loaded from text or from a stream.
    /// </summary>
    public class HPXmlDocument : XmlDocument
    {
        public HPXmlDocument(string xml)
        {
            LoadXml(xml);
        }

        public HPXmlDocument(Stream stream)
        {
            Load(stream);
        }
    }
}
