using System.Xml;
using Com.HP.App.HPTools.LogTools;

namespace Com.HP.App.Device.Devices
{
    /// <summary>
    /// An LEDM printer (written for this project; the original class is not in the repo). The
    /// discovery tree /DevMgmt/DiscoveryTree.xml lists the printer's documents, each as a
    /// SupportedTree with a ResourceType and a ResourceURI; the identity comes from the one whose
    /// ResourceType ends in ProductConfigDyn. A WS* printer serves the same documents, so the
    /// wsstar group names this class too.
    /// </summary>
    public class LedmDevice : DeviceBase
    {
        /// <summary>
        /// Where every LEDM printer lists its documents.
        /// </summary>
        private const string DiscoveryTreeUrl = "/DevMgmt/DiscoveryTree.xml";

        public LedmDevice(ILogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// The ResourceURI of the product configuration document in the discovery tree.
        /// </summary>
        protected override string IdentityDocumentUrl
        {
            get
            {
                XmlDocument tree = GetDocument(DiscoveryTreeUrl);
                if (tree != null)
                {
                    foreach (XmlNode supportedTree in tree.SelectNodes("//*[local-name()='SupportedTree']"))
                    {
                        string resourceType = ReadText(supportedTree, "ResourceType");
                        if (resourceType != null && resourceType.EndsWith("ProductConfigDyn"))
                        {
                            return ReadText(supportedTree, "ResourceURI");
                        }
                    }
                }
                m_logger.LogError("No product configuration document in the discovery tree",
                                  LogMessageType.Normal);
                return null;
            }
        }

        /// <summary>
        /// Element names follow the members that read them (those of the product configuration
        /// data object where the program reads one: MakeAndModel, SerialNumber, ServiceId,
        /// FWVersionDate, ProductNumber).
        /// </summary>
        protected override void ReadIdentity(XmlDocument document)
        {
            m_makeAndModel = ReadText(document, "MakeAndModel");
            m_makeAndModelBase = ReadText(document, "MakeAndModelBase");
            m_makeAndModelFirmwareDownload = ReadText(document, "MakeAndModelFirmwareDownload");
            m_serialNumber = ReadText(document, "SerialNumber");
            m_fwRevision = ReadDate(document, "FWVersionDate");
            m_productNumber = ReadText(document, "ProductNumber");
            m_serviceId = ReadText(document, "ServiceId");
            m_macAddress = ReadText(document, "MacAddress");
            m_isEPrintCapable = ReadBool(document, "EPrintCapable");
            m_ePrintOptInUrl = ReadText(document, "EPrintOptInUrl");
            m_isDeviceFWUpdateReady = ReadBool(document, "FWUpdateReady");
        }
    }
}
