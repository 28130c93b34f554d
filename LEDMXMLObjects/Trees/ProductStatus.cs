/*
 * Models the printer's product status document and its capabilities document for XmlSerializer.
 * The static ProductStatus class gathers the enums and the Alert and AlertDetails types.
 * hpLedmProductStatusDyn holds a list of status entries, each a category, and a table of alerts,
 * each with an ID, a severity and optional details. hpLedmProductStatusCap lists the categories a
 * printer supports. Both document classes derive from LowEndDataModel and pass their constructor
 * arguments straight to it. Enum values travel as member names, so the spellings below are the XML
 * text, and an unlisted name in incoming XML makes deserialization throw.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The types of the product status document.
    /// </summary>
    public static class ProductStatus
    {
        /// <summary>
        /// What a status entry is about.
        /// </summary>
        public enum StatusCategory
        {
            /// <summary>
            /// Matched by name, not position, so inserting a member keeps the XML the same but
            /// shifts the numeric values of every member after it.
            /// </summary>
            ACCESSORY,
            ACCESSORY_MISSING,
            ADDITIONAL_DATA,
            AFTER_ENGINE,
            AFTER_IMAGE_PREP,
            ALERT_CODE,
            ALERT_NOTE,
            AUTO_DISABLE,
            BUNDLE_TIMEOUT_REMAINING,
            CALIBRATION,
            CARTRIDGE_UNINSTALLED,
            CLOUD_SERVICES,
            CONFIGURABLE_KEYS,
            CUTTER,
            DEVICE,
            DISK,
            DRYER,
            DUPLEXER,
            ENGINE_QUEUE,
            ENVIRONMENT,
            EVENT_LOG,
            FAULT_DETAILS,
            FAX,
            FINISHER,
            FIRMWARE_UPDATE,
            FOLDER,
            HEALTH_MODULE,
            IMAGE_PREP_QUEUE,
            INDICATOR_LIGHT_PATTERN,
            INK_SYSTEM,
            INPUT,
            INPUT_BIN,
            INPUT_MEDIA,
            INPUT_SUPPLIES,
            INPUT_TRAY,
            IPPS_QUEUE,
            JOB,
            JOB_MANAGER,
            LANGUAGE_NOT_INSTALLED,
            LARGEST_CONTIGUOUS_BLOCK,
            MAINTENANCE_CARTRIDGE,
            MARKER_SUPPLIES,
            MEDIA,
            MEDIA_INPUT_PATH,
            MEDIA_OUTPUT_PATH,
            MEDIA_TRACKING_SERVER,
            MESSAGE_CATALOG,
            NETWORK_CONNECTIVITY,
            NETWORK_STATS,
            NETWORK_STATUS,
            NFC,
            OTHER,
            OUTPUT,
            OUTPUT_BIN,
            OVERALL_SYSTEM_HEALTH,
            PAPER_PATH,
            POWER,
            PRINTER,
            PRINTER_INFORMATION,
            PRINTHEAD,
            PRINT_CARTRIDGE,
            PRINT_CARTRIDGE_MISSING,
            PRINT_QUALITY,
            PROCESSING_PATH,
            REPORT_EXCHANGE,
            SCANNER,
            SCANNER_ADF,
            SCANNER_SOURCE,
            SEAMLESS_COPIES,
            SECURITY,
            SEND_QUEUE,
            SERVICE_STATION,
            SIMPLE_ALERT,
            STACKER,
            STORAGE,
            SUPPLIES,
            SUPPLY_MANAGEMENT,
            TAKEUP_REEL,
            WEB_SERVICES,
            WIRELESS_DIRECT
        }

        /// <summary>
        /// What an alert is.
        /// </summary>
        public enum ProductStatusAlertID
        {
            /// <summary>
            /// BIN_ALMOST_FULL, the first member, is also what an Alert reports when its
            /// ProductStatusAlertID element is missing, because that property has no Specified
            /// flag.
            /// </summary>
            BIN_ALMOST_FULL,
            BIN_FULL,
            BIN_OVERFLOW,
            CANCELED_JOB,
            CANCELING,
            CARTRIDGE_SKU_CONFIRM,
            CLEANING,
            COMPLETING_JOB,
            EMPTY_CLEANING,
            FEEDER_JAM,
            INITIALIZING,
            IO_READY,
            JAM,
            JAM_IN_ACCESSORY,
            LOAD_TRAY,
            MARKER_SUPPLY_LOW,
            MEDIA_JAM,
            OFFLINE,
            OPEN_DOOR,
            OUTPUT_BIN_FULL,
            PAUSED,
            PRESSED_BUTTON,
            PRINTER_MEDIA_RELOAD,
            PRINTING,
            PROCESSING,
            READY,
            REPEATED_SCANNING,
            REPLACE_SUPPLY,
            STACKER_JAM,
            STARTING,
            SUPPLIES_OUT,
            SUPPLY_LOW,
            TONER_CARTRIDGE_OUT,
            TRANSIENT_JOB_ALERT,
            USER_INTERVENTION,
            WARMING_UP
        }

        /// <summary>
        /// How grave an alert is.
        /// </summary>
        public enum Severity
        {
            /// <summary>
            /// ERROR is the first member, so it is the value of an Alert whose Severity element was
            /// never read.
            /// </summary>
            ERROR,
            GONE,
            INFO,
            WARNING
        }

        /// <summary>
        /// Whether the user must acknowledge the alert on the printer.
        /// </summary>
        public enum AlertDetailsUserAction
        {
            /// <summary>
            /// OFF is the first member, so an unset AlertDetailsUserAction reads as OFF; check
            /// AlertDetailsUserActionSpecified before relying on it.
            /// </summary>
            OFF,
            ON
        }

        /// <summary>
        /// Which opening an alert is about.
        /// </summary>
        public enum AlertDetailsDoorCoverLocation
        {
            BOARD,
            COVER,
            DOOR,
            LEVER,
            ROLLER
        }

        /// <summary>
        /// Where paper is jammed.
        /// </summary>
        public enum AlertDetailsJamLocation
        {
            CARTRIDGE,
            FEEDER,
            FUSER,
            INPUT,
            INPUT_GATE,
            OUTPUT,
            PRINT_ENGINE
        }

        /// <summary>
        /// Which input an alert is about.
        /// </summary>
        public enum AlertDetailsInputBin
        {
            BIN_1,
            BIN_2,
            CASSETTE_3,
            CASSETTE_4,
            CASSETTE_5,
            ENVELOPE_FEEDER,
            MANUAL
        }

        /// <summary>
        /// The paper size an alert asks for.
        /// </summary>
        public enum AlertDetailsMediaSize
        {
            ANY,
            /// <summary>
            /// Member names double as the XML text, so each spelling, including the _MEDIA suffix,
            /// must match the incoming text exactly.
            /// </summary>
            ISO_2A0_MEDIA,
            ISO_A1_MEDIA,
            ISO_A2_MEDIA,
            ISO_A3_EXTRA_MEDIA,
            ISO_A3_MEDIA,
            ISO_A3_TRANSVERSE_MEDIA,
            ISO_A3_WIDE_MEDIA,
            ISO_A4_MEDIA,
            ISO_A4_TRANSVERSE_MEDIA,
            ISO_A5_MEDIA,
            ISO_A5_TRANSVERSE_MEDIA,
            ISO_A6_MEDIA,
            ISO_B1_MEDIA,
            ISO_B2_JIS_MEDIA,
            ISO_B2_MEDIA,
            ISO_B3_MEDIA,
            ISO_B3_TRANSVERSE_MEDIA,
            ISO_B4_MEDIA,
            ISO_B4_TRANSVERSE_MEDIA,
            ISO_B5_ENV_MEDIA,
            ISO_B5_MEDIA,
            ISO_B5_TRANSVERSE_MEDIA,
            ISO_B6_ENV_MEDIA,
            ISO_B6_MEDIA,
            ISO_B6_TRANSVERSE_MEDIA,
            ISO_C3_ENV_MEDIA,
            ISO_C4_ENV_MEDIA,
            ISO_C5_ENV_MEDIA,
            ISO_C6_C5_ENV_MEDIA,
            ISO_C6_ENV_MEDIA,
            ISO_DL_ENV_MEDIA
        }

        /// <summary>
        /// The paper type an alert asks for.
        /// </summary>
        public enum AlertDetailsMediaType
        {
            BLUE_TINT,
            BOND,
            BOND_ENVELOPE,
            BOND_TINT,
            BOND_WHITE,
            /// <summary>
            /// Enum name matching is case-sensitive, so mixed-case names such as this one must stay
            /// exactly as written.
            /// </summary>
            CARDSTOCK_106_to_130_LB_INDEX,
            CARDSTOCK_75_to_90_LB_INDEX,
            CARDSTOCK_91_to_105_LB_INDEX,
            CARDSTOCK_GE_THAN_221_LB_INDEX,
            CARDSTOCK_NOT_MORE_THAN_163_GSM,
            CARDSTOCK_NOT_MORE_THAN_60_LB_INDEX,
            ENVELOPE,
            GREEN_BAR,
            GREEN_TINT,
            HEAVYWEIGHT_106_to_130_GSM,
            HEAVYWEIGHT_131_to_175_GSM,
            HEAVYWEIGHT_96_to_110_GSM,
            HEAVY_ENVELOPE,
            LABELS,
            LABELS_COATED,
            LETTER_HEAD,
            LIGHTWEIGHT_16_to_20_LB,
            LIGHTWEIGHT_65_to_74_GSM,
            PINK_TINT,
            PLAIN,
            PREPUNCHED,
            PRINTED,
            RECYCLED,
            RED_TINT,
            ROUGH,
            SPECIAL_77_to_91_GSM,
            TRANSPARENCY,
            YELLOW_TINT
        }

        /// <summary>
        /// Where a jam is reached to clear it.
        /// </summary>
        public enum AlertDetailsJamClearAccessLocation
        {
            /// <summary>
            /// Unlike the other detail enums, this one is not alphabetical. The order does not
            /// affect the XML, only the numeric values.
            /// </summary>
            FRONT_DOOR,
            REAR_DOOR,
            TOP_COVER,
            TRAY_1,
            TRAY_2,
            DUPLEXER
        }

        /// <summary>
        /// One alert of the alert table.
        /// </summary>
        public class Alert
        {
            /// <summary>
            /// Written as child elements in declaration order: ID, Severity, then AlertDetails,
            /// which is left out when null.
            /// </summary>
            public ProductStatusAlertID ProductStatusAlertID { get; set; }
            public Severity Severity { get; set; }
            public AlertDetails AlertDetails { get; set; }
        }

        /// <summary>
        /// What an alert is about; each value is there only when it applies.
        /// </summary>
        public class AlertDetails
        {
            /// <summary>
            /// Backing fields for the flagged properties below. Until set, each holds its enum's
            /// first member, for example BOARD, CARTRIDGE or FRONT_DOOR.
            /// </summary>
            private AlertDetailsDoorCoverLocation _doorCoverLocation;
            private AlertDetailsJamLocation _jamLocation;
            private AlertDetailsJamClearAccessLocation _jamClearAccessLocation;
            private AlertDetailsInputBin _inputBin;
            private AlertDetailsMediaSize _mediaSize;
            private AlertDetailsMediaType _mediaType;
            private AlertDetailsUserAction _userAction;

            /// <summary>
            /// The colours of the cartridges concerned: Black, Cyan, Magenta, Yellow.
            /// </summary>
            [XmlElement("AlertDetailsMarkerColor")]
            public string[] AlertDetailsMarkerColor { get; set; }

            /// <summary>
            /// Plain text. A null value is simply left out of the output, so this property needs no
            /// Specified flag.
            /// </summary>
            public string AlertDetailsErrorCode { get; set; }

            /// <summary>
            /// Each setter below also raises its Specified flag, so only the details an alert
            /// actually has are written. On read, a present element goes through the setter and so
            /// raises its flag, while the flags of absent elements stay false.
            /// </summary>
            public AlertDetailsDoorCoverLocation AlertDetailsDoorCoverLocation
            {
                get { return _doorCoverLocation; }
                set { _doorCoverLocation = value; AlertDetailsDoorCoverLocationSpecified = true; }
            }

            /// <summary>
            /// XmlIgnore keeps the flag out of the XML; it only steers whether the detail element
            /// is written.
            /// </summary>
            [XmlIgnore]
            public bool AlertDetailsDoorCoverLocationSpecified { get; set; }

            /// <summary>
            /// For example, if an alert has no jam location, the getter still returns CARTRIDGE;
            /// only a false AlertDetailsJamLocationSpecified shows that the element is absent.
            /// </summary>
            public AlertDetailsJamLocation AlertDetailsJamLocation
            {
                get { return _jamLocation; }
                set { _jamLocation = value; AlertDetailsJamLocationSpecified = true; }
            }

            [XmlIgnore]
            public bool AlertDetailsJamLocationSpecified { get; set; }

            public AlertDetailsJamClearAccessLocation AlertDetailsJamClearAccessLocation
            {
                get { return _jamClearAccessLocation; }
                set { _jamClearAccessLocation = value; AlertDetailsJamClearAccessLocationSpecified = true; }
            }

            [XmlIgnore]
            public bool AlertDetailsJamClearAccessLocationSpecified { get; set; }

            public AlertDetailsInputBin AlertDetailsInputBin
            {
                get { return _inputBin; }
                set { _inputBin = value; AlertDetailsInputBinSpecified = true; }
            }

            [XmlIgnore]
            public bool AlertDetailsInputBinSpecified { get; set; }

            public AlertDetailsMediaSize AlertDetailsMediaSize
            {
                get { return _mediaSize; }
                set { _mediaSize = value; AlertDetailsMediaSizeSpecified = true; }
            }

            [XmlIgnore]
            public bool AlertDetailsMediaSizeSpecified { get; set; }

            public AlertDetailsMediaType AlertDetailsMediaType
            {
                get { return _mediaType; }
                set { _mediaType = value; AlertDetailsMediaTypeSpecified = true; }
            }

            [XmlIgnore]
            public bool AlertDetailsMediaTypeSpecified { get; set; }

            public AlertDetailsUserAction AlertDetailsUserAction
            {
                get { return _userAction; }
                set { _userAction = value; AlertDetailsUserActionSpecified = true; }
            }

            [XmlIgnore]
            public bool AlertDetailsUserActionSpecified { get; set; }
        }
    }

    /// <summary>
    /// One status entry of the product status document.
    /// </summary>
    public class ProductStatusDetails
    {
        /// <summary>
        /// No Specified flag, so it is always written; a Status element without a StatusCategory
        /// child reads as ACCESSORY.
        /// </summary>
        public ProductStatus.StatusCategory StatusCategory { get; set; }
    }

    /// <summary>
    /// The product status document: the printer's status entries (Status) and its alerts
    /// (AlertTable).
    /// </summary>
    public class hpLedmProductStatusDyn : LowEndDataModel
    {
        /// <summary>
        /// The serializer needs this parameterless constructor to build the object when it reads
        /// XML.
        /// </summary>
        public hpLedmProductStatusDyn()
        {
        }

        /// <summary>
        /// The remaining constructors hand their arguments straight to LowEndDataModel and add
        /// nothing of their own.
        /// </summary>
        public hpLedmProductStatusDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmProductStatusDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductStatusDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Repeated Status elements directly under the root, with no wrapper; null on a new
        /// instance until set or read.
        /// </summary>
        [XmlElement("Status")]
        public ProductStatusDetails[] Status { get; set; }

        /// <summary>
        /// Unlike Status, this is wrapped: a single AlertTable element whose children are Alert
        /// elements.
        /// </summary>
        [XmlArrayItem("Alert")]
        public ProductStatus.Alert[] AlertTable { get; set; }

        /// <summary>
        /// The status entries, ProductStatusDetails.
        /// </summary>
        [XmlIgnore]
        public ArrayList StatusEntries
        {
            // Copies the current array into a new ArrayList on every call, so adding to or
            // removing from the list does not change Status. When Status is null, as on a new
            // instance, it returns an empty list with Count 0. XmlIgnore keeps the serializer from
            // treating this read-only collection as document content.
            get { return new ArrayList(Status ?? new ProductStatusDetails[0]); }
        }
    }

    /// <summary>
    /// The product status capabilities: the status categories the printer reports.
    /// </summary>
    public class hpLedmProductStatusCap : LowEndDataModel
    {
        /// <summary>
        /// Parameterless constructor, needed when the serializer builds the object from XML.
        /// </summary>
        public hpLedmProductStatusCap()
        {
        }

        public hpLedmProductStatusCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmProductStatusCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductStatusCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Written as a StatusCategorySupport wrapper holding one StatusCategory element per
        /// supported category, each by enum name.
        /// </summary>
        [XmlArrayItem("StatusCategory")]
        public ProductStatus.StatusCategory[] StatusCategorySupport { get; set; }
    }
}
