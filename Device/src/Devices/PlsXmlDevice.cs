using System.Xml;
using Com.HP.App.HPTools.LogTools;

namespace Com.HP.App.Device.Devices
{
    /// <summary>
    /// A PLS-XML printer (written for this project; the original class is not in the repo). Its
    /// identity comes from /hp/device/product_information.xml.
    /// </summary>
    public class PlsXmlDevice : DeviceBase
    {
        public PlsXmlDevice(ILogger logger)
            : base(logger)
        {
        }

        protected override string IdentityDocumentUrl
        {
            get { return "/hp/device/product_information.xml"; }
        }

        /// <summary>
        /// Element names follow the members that read them: those of the PLS-XML
        /// ProductInformation object where the program reads one (ProductName, ProductSerialNumber,
        /// PrinterNumber, ServiceID), otherwise the names the LEDM product configuration uses.
        /// </summary>
        protected override void ReadIdentity(XmlDocument document)
        {
            m_makeAndModel = ReadText(document, "ProductName");
            m_makeAndModelBase = ReadText(document, "MakeAndModelBase");
            m_makeAndModelFirmwareDownload = ReadText(document, "MakeAndModelFirmwareDownload");
            m_serialNumber = ReadText(document, "ProductSerialNumber");
            m_fwRevision = ReadDate(document, "FWVersionDate");
            m_productNumber = ReadText(document, "PrinterNumber");
            m_serviceId = ReadText(document, "ServiceID");
            m_macAddress = ReadText(document, "MacAddress");
            m_isEPrintCapable = ReadBool(document, "EPrintCapable");
            m_ePrintOptInUrl = ReadText(document, "EPrintOptInUrl");
            m_isDeviceFWUpdateReady = ReadBool(document, "FWUpdateReady");
        }
    }
}
