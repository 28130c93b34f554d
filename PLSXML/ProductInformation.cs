// Written for this project: stands in for the missing PLS XML class ProductInformation
// (/hp/device/product_information.xml). Members are those the callers read.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// The product information tree ("ProductInformation"). Read by HPAppTools TMCarePackDevice; Device
    /// PlsXmlDevice reads the same document by element names.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Device, IsNullable = false)]
    public class ProductInformation
    {
        public string ProductName;
        public string ProductSerialNumber;
        public string PrinterNumber;
        public string ServiceID;
    }
}
