// Written for this project: stands in for the missing PLS XML class Notifications
// (/hp/device/notifications.xml) and its three parts. Members are those Alerts StateDevice reads.
using System.Xml.Serialization;

namespace Com.HP.HPXML.PLSXML
{
    /// <summary>
    /// The notifications tree ("Notifications"): scan-to, start-scan and fax events of the device.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    [XmlRoot(Namespace = PlsXmlNamespaces.Device, IsNullable = false)]
    public class Notifications
    {
        public NotificationsScanToNotifications ScanToNotifications;
        public NotificationsStartScanNotifications StartScanNotifications;
        public NotificationsFaxNotifications FaxNotifications;
    }

    /// <summary>
    /// The scan-to destination chosen on the device panel.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class NotificationsScanToNotifications
    {
        public string ScanToDeviceDisplay;
        public string ScanToHostID;
        public bool ADFLoaded;
        public bool ScanToNotSetup;
    }

    /// <summary>
    /// The start-scan button of the device panel.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class NotificationsStartScanNotifications
    {
        public bool ADFLoaded;
        public bool StartScan;
    }

    /// <summary>
    /// Fax state: master host, receive function (1 print, 4 upload, 6 forward), upload state,
    /// printing flag, log change counter and forwarding flag.
    /// </summary>
    [XmlType(Namespace = PlsXmlNamespaces.Device)]
    public class NotificationsFaxNotifications
    {
        public string FaxMasterHostID;
        public int FaxReceiveFunction;
        public int FaxUploadState;
        public bool FaxPrinting;
        public int FaxLogChangeIndicator;
        public bool FaxForwardEnabled;
    }
}
