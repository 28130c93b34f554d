using System.Xml.Serialization;

namespace Com.HP.HPXML.DD
{
    // Values of printer settings shared by several LEDM documents. A value's name is its text in
    // a document and the key of its entry in the mappers' string maps.

    /// <summary>
    /// A paper input. The parts of the program name trays in two spellings, compared by text
    /// with the printer's tray names.
    /// </summary>
    public enum InputBin
    {
        MainTray,
        Tray1,
        Tray2,
        tray1,
        tray2,
        tray3,
        manual
    }

    /// <summary>
    /// The two spellings of each tray: the printer names its trays tray1, tray2 and tray3; the
    /// device configuration page names the same trays MainTray, Tray1 and Tray2.
    /// </summary>
    public static class InputBins
    {
        private static readonly string[][] _spellings = {
            new[] { "tray1", "MainTray" }, new[] { "tray2", "Tray1" }, new[] { "tray3", "Tray2" } };

        /// <summary>
        /// Every name of a tray, the printer's first.
        /// </summary>
        public static string[] Spellings(string trayName)
        {
            foreach (string[] names in _spellings)
            {
                if (System.Array.IndexOf(names, trayName) >= 0)
                {
                    return names;
                }
            }
            return new[] { trayName };
        }

        public static bool Same(string trayName, string otherName)
        {
            return System.Array.IndexOf(Spellings(trayName), otherName) >= 0;
        }
    }

    /// <summary>
    /// Link speed and duplex of the network port: speed_duplex.
    /// </summary>
    public enum PortConfiguration
    {
        AUTO,
        Item10TX_HALF,
        Item10TX_FULL,
        Item100TX_HALF,
        Item100TX_FULL,
        Item1000TX_FULL
    }

    /// <summary>
    /// Time after which the printer turns itself off.
    /// </summary>
    public enum AutoOffTime
    {
        never,
        after30Minutes,
        after1Hour,
        after2Hours,
        after4Hours,
        after8Hours
    }

    public enum JamRecovery
    {
        auto,
        on,
        off
    }

    public enum DefaultCourier
    {
        regular,
        dark
    }

    public enum DefaultPDLInterpreterOrientation
    {
        portrait,
        landscape
    }

    /// <summary>
    /// What the printer does when a job needs paper it does not have.
    /// </summary>
    public enum MediaOutActionType
    {
        waitIndefinitely,
        cancelJob,
        overrideJob
    }

    /// <summary>
    /// The edge a two-sided page is bound on.
    /// </summary>
    public enum ImageEdgeBinding
    {
        LongEdge,
        ShortEdge
    }

    public enum EnableDisable
    {
        enabled,
        disabled
    }

    /// <summary>
    /// State of an operation the printer carries out.
    /// </summary>
    public enum OperationStatus
    {
        Pending,
        Processing,
        Completed,
        Failed
    }

    /// <summary>
    /// Colour space of an image; in the order of the mappers' ColorSpace.
    /// </summary>
    public enum ColorSpace
    {
        CIELab,
        CIEXYZ,
        GrayAdditive,
        GraySubtractive,
        hpRGB,
        sRGB,
        AdobeRGB98,
        ProPhotoRGB,
        SWOPCMYK,
        EUROCMYK,
        DICCMYK,
        TOYOCMYK,
        dCMYK,
        dRGB,
        dCMY,
        YCbCr,
        Pantone
    }

    /// <summary>
    /// File type of an image; in the order of the mappers' FileType.
    /// </summary>
    public enum ImageFileEnums
    {
        bmp,
        gif,
        jpeg,
        mtiff,
        pdf,
        png,
        swf,
        tiff
    }

    /// <summary>
    /// Where a network setting came from.
    /// </summary>
    public enum ConfigMethod
    {
        UserSpecified,
        Administrator,
        DHCPv4_BOOTP,
        DHCPv6,
        AutoIP,
        Default
    }

    /// <summary>
    /// Access through SNMP; the names are those of the mappers' UiAccessOption.
    /// </summary>
    public enum AccessOption
    {
        notSet,
        readWrite,
        readOnly,
        writeOnly,
        disabled,
        NONE
    }

    public enum CommunityNameConfig
    {
        DEFAULT_COMMUNITY,
        CUSTOM_COMMUNITY
    }

    public enum IPVersionSupport
    {
        IPV4,
        IPV6
    }

    public enum EngineCalibrationTimer
    {
        never,
        after6Hours,
        after12Hours,
        after24Hours,
        after48Hours
    }

    public enum PowerOnCalibration
    {
        on,
        off
    }

    /// <summary>
    /// Resolution enhancement.
    /// </summary>
    public enum RETValues
    {
        Off,
        Light,
        Medium,
        Dark
    }

    public enum PrintDensityColor
    {
        NA,
        c,
        m,
        y,
        k
    }

    public enum PrintDensityType
    {
        Illustration,
        highlight,
        midtone,
        shadow,
        contrast
    }

    public enum PrintDensityValue
    {
        minus5,
        minus4,
        minus3,
        minus2,
        minus1,
        zero,
        plus1,
        plus2,
        plus3,
        plus4,
        plus5
    }

    /// <summary>
    /// Which print-mode value of a media type is meant.
    /// </summary>
    public enum ItemChoiceType
    {
        mediaTypeName,
        intent,
        printModeSetting,
        walkupPrintModeSetting,
        cameraPrintModeSetting,
        unattendedPrintModeSetting
    }

    public enum TransferBeltCleaningPrintModeSetting
    {
        normal,
        light,
        heavy
    }

    public enum TransferBeltVoltagePrintModeSetting
    {
        minus3,
        minus2,
        minus1,
        normal,
        plus1,
        plus2,
        plus3
    }

    /// <summary>
    /// An IP address of the I/O configuration, first version of the table.
    /// </summary>
    public class IPConfig1 : IPConfig
    {
    }

    /// <summary>
    /// An IP address of the I/O configuration, second version of the table.
    /// </summary>
    public class IPConfig2 : IPConfig
    {
    }

    /// <summary>
    /// An IP address of the I/O configuration and how it was configured.
    /// </summary>
    public class IPConfig
    {
        private int _ipAddressPrefixLength;

        public string IPAddress { get; set; }
        public string SubnetMask { get; set; }
        public string DefaultGateway { get; set; }
        public string DomainName { get; set; }
        public string Hostname { get; set; }
        public string WINSServerName { get; set; }
        public string IPConfigMethod { get; set; }

        public int IPAddressPrefixLength
        {
            get { return _ipAddressPrefixLength; }
            set { _ipAddressPrefixLength = value; IPAddressPrefixLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool IPAddressPrefixLengthSpecified { get; set; }

        public Lease AddressExpirationLeaseTime { get; set; }
        public LongLease IPAddressPreferredLifetime { get; set; }
        public LongLease IPAddressValidLifetime { get; set; }
        public DHCPConfig DHCPConfig { get; set; }
        public NameConfig HostnameConfig { get; set; }
        public NameConfig DomainNameConfig { get; set; }
        public NameConfig WINSServerConfig { get; set; }
    }

    /// <summary>
    /// A lease time in seconds.
    /// </summary>
    public class Lease
    {
        public int LeaseTime { get; set; }
    }

    public class LongLease
    {
        public long LeaseTime { get; set; }
    }

    public class DHCPConfig
    {
        public string DHCPServerIPAddress { get; set; }
        public Lease DHCPLeaseLifeTime { get; set; }
    }

    /// <summary>
    /// How a name was configured and by which server.
    /// </summary>
    public class NameConfig
    {
        [XmlElement("ConfigMethod")]
        public ConfigMethod[] ConfigMethod { get; set; }
        public string ConfigurationServer { get; set; }
    }
}
