using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Reflection;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// UiElementMapper is the base class for Ui element mapper classes.  They provide
    /// a high-level interface API to the XML object manager for module gui controls.
    /// </summary>
    public abstract class UiElementMapper
    {
        ////////////////////////////////////////////////////////////////////////////////
        //
        // UI ENUMERATIONS
        //
        // This section defines the enumerations that represent UI options.
        //
        ////////////////////////////////////////////////////////////////////////////////

        public enum OCVAuthenticationStatus
        {
            unknown,
            firstTimeVerifiedGenuineHP,
            verifiedGenuineHP,
            verifiedNonHP,
            unableToVerified,
            limitExceed,
            NOT_QUERIED, CHECK_TYPE_NOT_POSSIBLE, GenuinePriorHP = firstTimeVerifiedGenuineHP, Counterfeit = verifiedNonHP,
            AUTHENTICATED_GENUINE_HP_WITH_HP_CHIP = verifiedGenuineHP, AUTHENTICATED_GENUINE_HP_WITHOUT_HP_CHIP = firstTimeVerifiedGenuineHP,
            AUTHENTICATED_NOT_GENUINE_HP = verifiedNonHP, UNABLE_TO_AUTHENTICATE_PROXYHCL = limitExceed,
            UNABLE_TO_AUTHENTICATE_TONER = unableToVerified, Unknown = unknown,
            UI_OCV_AUTHENTICATION_STATUS_NONE = unknown, AlertOcvUnknown = unknown, GenuineHP = verifiedGenuineHP,
            UnableAuth = unableToVerified
        }
	
        /// <summary>
        /// The UI enums below start at notSet where that member exists. Code that tests for "unset"
        /// compares against notSet rather than relying on the enum default.
        /// </summary>
        public enum UiAccessOption
        {
            notSet,
            readWrite,
            readOnly,
            writeOnly,
            disabled,
            NONE
        };

        [Serializable()]
        public enum UiAlertDetailsCategory
        {
            notSet,
            doorCoverLocation,
            errorCode,
            jamLocation,
            jamClearAccessLocation,
            inputBin,
            mediaSize,
            mediaType,
            markerColor,
            userAction,
            UI_ALERT_DETAILS_LABEL_CODE = markerColor, UI_ALERT_DETAILS_ALERT_SUB_ID = errorCode,
            UI_ALERT_DETAILS_BIN_NUMBER = inputBin, UI_ALERT_DETAILS_CLEAR_ACCESS_LOCATION = jamClearAccessLocation,
            UI_ALERT_DETAILS_DOOR_COVER_LOCATION = doorCoverLocation, UI_ALERT_DETAILS_JAM_LOCATION = jamLocation,
            UI_ALERT_DETAILS_MEDIA_SIZE = mediaSize, UI_ALERT_DETAILS_MEDIA_TYPE = mediaType,
            UI_ALERT_DETAILS_USER_ACTION = userAction, Code = errorCode, ConsumableName = markerColor,
            JamClearAccess = jamClearAccessLocation, LoadedSize = mediaSize, Location = jamLocation,
            MediaType = mediaType, UserAction = userAction, WhichDoor = doorCoverLocation, WhichTray = inputBin,
            UiConsumableLabelCode = markerColor, tray = inputBin
        }

        public enum UiAlertDetailsUserAction
        {
            notSet,
            pressOK,
            powerCycle,
            PressOk = pressOK, UI_USER_ACTION_ON = pressOK, UI_USER_ACTION_OFF = notSet
        }

        [Serializable()]
        public enum UiAlertSeverity
        {
            notSet,
            warning,
            strictWarning,
            error,
            info,
            UI_ALERT_SEVERITY_ALERT_GONE, Critical, ErrorOrWarning = error, FATAL = strictWarning, EVENT = error, MAINTENANCE = info,
            UI_ALERT_SEVERITY_ERROR = error, UI_ALERT_SEVERITY_WARNING = warning, UI_ALERT_SEVERITY_INFO = info,
            ERROR = error, Error = error, WARNING = warning, Warning = warning, Informational = warning,
            Notification = strictWarning, Undefined = notSet, UI_ALERT_SEVERITY_SEVERE = strictWarning
        }

        public enum UiConsumableLabelCodes
        {
            notSet,
            multi,
            black,
            cyan,
            magenta,
            yellow,
            CODE_2, CODE_3, CODE_4, CODE_5, BLACK = black, Black = black, UI_BLACK = black,
            UI_CONSUMABLE_LABEL_CODE_BLACK = black, blackCartridge = black, CYAN = cyan, Cyan = cyan, UI_CYAN = cyan,
            UI_CONSUMABLE_LABEL_CODE_CYAN = cyan, cyanCartridge = cyan, MAGENTA = magenta, Magenta = magenta,
            UI_MAGENTA = magenta, UI_CONSUMABLE_LABEL_CODE_MAGENTA = magenta, magentaCartridge = magenta,
            YELLOW = yellow, Yellow = yellow, UI_YELLOW = yellow, UI_CONSUMABLE_LABEL_CODE_YELLOW = yellow,
            yellowCartridge = yellow, MARKING_AGENT = multi, UI_NONE = notSet, UiConsumablesLabelNone = notSet,
            Unknown = notSet
        }

        public enum UiConsumableStateAction
        {
            notSet,
            none,
            continueRegular,
            continueInBlack,
            stop,
            ADD, CLEAR, SET, UNAVAILABLE, VeryLowContinue = continueRegular, VeryLowContinueInBlack = continueInBlack,
            VeryLowStop = stop
        }

        /// <remarks>
        /// The possible enum values are:
        ///     notSet,defectiveMemory,geniuneHPUnsupported,misinstalled,missing,missingMemory,used,ok,unknown,
        ///     unsupported
        /// </remarks>
        public enum UiConsumablesAuthorizationState
        {
            notSet,
            defectiveMemory,
            geniuneHPUnsupported,
            misinstalled,
            missing,
            missingMemory,
            used,
            ok,
            unknown,
            unsupported,
            NOTAUTHORIZED, OUTOFAUTHORIZED, INVALIDFORPRINTCARTRIDGETYPE, ADVISORYONLY, OKFAILINGEOLOUTOFREGIONEXHAUSTED,
            NOTAUTHORIZEDFAILINGEOLOUTOFREGIONEXHAUSTED, INVALIDFORPRINTCARTRIDGETYPEFAILINGOUTOFREGIONEXHAUSTED,
            BADSEAL, LOW, LifeOver, OEMPrecOptAndInkUsed, unauthorized, unauthorized_offline, unauthorized_supplies,
            unsupported_trusted, OTHER, AUTHORIZED = ok, Consumables = ok, HP_IDENTIFIED = ok,
            UI_CONSUMABLES_AUTHORIZATION_STATE_OKAY = ok, UiConsumablesGenuineAndAuthorized = ok, Trusted = ok,
            BadDataFromMem = defectiveMemory, memoryError = defectiveMemory, MissingMem = missingMemory, Used = used,
            installCartridge = missing, wrongPosition = misinstalled, incompatible = unsupported,
            NotAuthorized = NOTAUTHORIZED
        };

        public enum UiConsumablesBrandOptions
        {
            notSet,
            HP,
            clone,
            unknown,
            NONHP, BRANDPROTECTION, HP_GENUINE = HP, HPBranded = HP, UNAVAIALBLE = unknown, NONE = notSet,
            UI_CONSUMABLES_BRAND_OPTIONS_NONE = notSet, non_HP = NONHP, Generic = NONHP
        };

        public enum UiConsumablesMeasuredQuantityState
        {
            notSet,
            ok,
            low,
            veryLow,
            outRegular,
            outOverrideActive,
            ADVISORYONLY, UltraLow, VeryLowStop, Used, UI_CONSUMABLES_ESTIMATED, OK = ok, LOW = low, Low = low,
            VERYLOW = veryLow, VeryLow = veryLow, VeryLowPrompt = veryLow, EMPTY = outRegular, Depleted = outRegular,
            UNAVAILABLE = notSet
        };

        /// <summary>
        /// Contrast has no notSet member, so a default value of this enum reads as light5.
        /// </summary>
        public enum UiContrast
        {
            light5,
            light4,
            light3,
            light2,
            light1,
            normal,
            dark1,
            dark2,
            dark3,
            dark4,
            dark5,
            Light_5 = light5, Light_4 = light4, Light_3 = light3, Light_2 = light2, Light_1 = light1, Default = normal,
            Dark_1 = dark1, Dark_2 = dark2, Dark_3 = dark3, Dark_4 = dark4, Dark_5 = dark5
        }

        public enum UiDoorCoverLocation
        {
            notSet,
            frontDoor,
            cover,
            rearDoor,
            lowerRightDoor,
            upperRightDoor,
            UI_DOOR_COVER_OPEN, UI_DOOR_COVER_CLOSED, UI_DOOR_COVER_JAMMED, UI_DOOR_COVER_LEVER, UI_DOOR_COVER_ROLLER
        }
            
        public enum UiEmailAddressIds
        {
            address1,
            address2,
            EmailAddressOne = address1
        };
        
        public enum UiEmailAlertList
        {
            paperOut,
            cartridgeLow,
            nonHpSupplyDetected,
            unauthorizedSupply,
            replaceCartridge,
            imageDrumLow,
            replaceImageDrum,
            doorOpen,
            paperJam,
            mispick,
            manualFeedMode,
            insufficientMemory,
            unexpectedPaperSize,
            INPUT, INPUT_MEDIA, INPUT_TRAY, JOB_MANAGER, OUTPUT_BIN, PRINTER_GENERAL, PRINTER_SELFDIAGNOSTICTEST,
            PRINT_QUALITY, SUPPLIES_USED
        }
        
        public enum UiExtendedPrintModeTypes
        {
            Fusing,
            Transfer,
            DuplexTranfer,
            Toner,
            Discharge,
            Normal, Walkup, Camera, UnAttended
        }

        public enum UiFaxResultCode
        {
            archiveError,
            blacklist,
            busy,
            colorUnsupported,
            commError,
            discarded,
            documentJam,
            doorOpen,
            error,
            noAnswer,
            noDialTone,
            noDocument,
            noFaxDetected,
            ok,
            outOfMemory,
            pcDisconnected,
            pending,
            phoneLineUnavailable,
            powerFail,
            remoteNotColor,
            stop,
            storageFull
        }

        public enum UiFaxSessionTypeList
        {
            send,
            receive,
            pollSend,
            pollReceive,
            receiveOrPollSend,
            pollReceiveMonitorDial,
            monitorDial,
            redial,
            delayedSend,
            unknown
        }

        /// <summary>
        /// Members are listed in priority order, highest first.
        /// </summary>
        public enum UiHostNamePriority
        {
            /// <remarks>Highest Host name priority.</remarks>
            BootpManualDefault,
            /// <remarks>Medium Host name priority.</remarks>
            Dhcpv4,
            /// <remarks>Lowest Host name priority.</remarks>
            Dhcpv6,
            ADMINISTRATOR = BootpManualDefault, DHCP_BOOTP = Dhcpv4, DHCPV6 = Dhcpv6
        }

        public enum UiIPConfigurationMethods
        {
            notSet,
            MANUAL,
            DHCP,
            BOOTP,
            AUTO,
            NOTCONFIGURED,
            DEFAULT,
            Manual = MANUAL, notConfigured = NOTCONFIGURED, DEVICE_DEFAULT = DEFAULT
        }

        public enum UiInputBin
        {
            notSet,
            adf,
            flatbed,
            tray1,
            tray2,
            tray3,
            manualFeed,
            multiPurposeTray,
            INPUT_CASSETTE_4, INPUT_CASSETTE_5, INPUT_ENVELOPE, INPUT_BIN_1 = tray1, INPUT_BIN_2 = tray2,
            INPUT_CASSETTE_3 = tray3, INPUT_MANUAL = manualFeed
        }

        public enum UiJamClearAccessLocation
        {
            notSet,
            frontDoor,
            cover,
            rearDoor,
            lowerRightDoor,
            upperRightDoor,
            tray1,
            tray2,
            tray3,
            tray1AndRearDoor
        }

        public enum UiJamLocation
        {
            notSet,
            outputBin,
            tray1,
            tray2,
            tray3,
            cartridgeArea,
            printPaperPath,
            unknownJamLocation,
            UI_JAM_FEEDER, UI_JAM_FUSER, UI_JAM_INPUT, UI_JAM_INPUT_GATE, UI_JAM_CARTRIDGE = cartridgeArea,
            UI_JAM_OUTPUT = outputBin, UI_JAM_PRINT_ENGINE = printPaperPath, UI_JAM_UNKNOWN = unknownJamLocation
        }

        public enum UiMediaSize
        {
            notSet,
            any,
            custom,
            na_letter_85x11in,
            na_legal_85x14in,
            na_executive_725x105in,
            na_foolscap_85x13in,
            na_ledger_11x17in,
            na_tabloidextra_12x18in,
            na_index4x6_4x6in,
            na_index5x8_5x8in,
            iso_a3_297x420mm,
            iso_a4_210x297mm,
            iso_a5_148x210mm,
            iso_a6_105x148mm,
            iso_ra3_305x430mm,
            iso_sra3_320x450mm,
            jis_b4_257x364mm,
            jis_b5_182x257mm,
            om_smallphoto_100x150mm,
            prc_8k_270x390mm,
            prc_16k_195x270mm,
            prc_8k_260x368mm,
            prc_16k_184x260mm,
            prc_8k_273x394mm,
            prc_16k_197x273mm,
            jpn_hagaki_100x148mm,
            jpn_oufuku_148x200mm,
            na_number10_4125x95in,
            na_monarch_3875x75in,
            iso_b5_176x250mm,
            iso_c5_162x229mm,
            iso_dl_110x220mm,
            UI_MEDIA_SIZE_2A0_ISO, UI_MEDIA_SIZE_A1_ISO, UI_MEDIA_SIZE_A2_ISO, UI_MEDIA_SIZE_A3_TRANS_ISO,
            UI_MEDIA_SIZE_A3_WIDE_ISO, UI_MEDIA_SIZE_A4_TRANS_ISO, UI_MEDIA_SIZE_A5_TRANS_ISO, UI_MEDIA_SIZE_B1_ISO,
            UI_MEDIA_SIZE_B2_ISO, UI_MEDIA_SIZE_B2_JIS, UI_MEDIA_SIZE_B3_ISO, UI_MEDIA_SIZE_B3_TRANS_ISO,
            UI_MEDIA_SIZE_B4_TRANS_ISO, UI_MEDIA_SIZE_B5_ENV_ISO, UI_MEDIA_SIZE_B5_TRANS_ISO, UI_MEDIA_SIZE_B6,
            UI_MEDIA_SIZE_B6_ENV_ISO, UI_MEDIA_SIZE_B6_TRANS_ISO, UI_MEDIA_SIZE_C3_ENV_ISO, UI_MEDIA_SIZE_C4_ENV_ISO,
            UI_MEDIA_SIZE_C6_C5_ENV_ISO, UI_MEDIA_SIZE_C6_ENV_ISO, UI_MEDIA_SIZE_ISO_A3_EXTRA, UI_MEDIA_SIZE_ISO_B4,
            UI_MEDIA_SIZE_ANY = any, UI_MEDIA_SIZE_A3_ISO = iso_a3_297x420mm, UI_MEDIA_SIZE_A4 = iso_a4_210x297mm,
            UI_MEDIA_SIZE_A5 = iso_a5_148x210mm, UI_MEDIA_SIZE_A6_ISO = iso_a6_105x148mm,
            UI_MEDIA_SIZE_ISO_B5 = iso_b5_176x250mm, UI_MEDIA_SIZE_C5_ENV_ISO = iso_c5_162x229mm,
            UI_MEDIA_SIZE_DL_ENV_ISO = iso_dl_110x220mm
        }

        public enum UiMediaType
        {
            notSet,
            plain,
            BeldaFen90gsm,
            HPColorLaser105gsm,
            HPMatte120gsm,
            HPMatte160gsm,
            HPMatteCover200gsm,
            HPGlossy120gsm,
            HPGlossy130gsm,
            HPGlossy160gsm,
            HPTrifoldBrochureGlossy,
            HPGlossPhoto220gsm,
            light,
            midweight,
            heavy,
            extraHeavy,
            cardstock,
            heavyGlossy,
            extraHeavyGloss,
            cardGlossy,
            transparencyColorLaser,
            labels,
            stationeryletterhead,
            envelope,
            heavyEnvelope,
            stationerypreprinted,
            stationeryprepunched,
            color,
            recycled,
            bond,
            rough,
            heavyRough,
            toughPaper,
            filmOpaque,
            UI_MEDIA_TYPE_BLUE_TINT, UI_MEDIA_TYPE_BOND_ENV, UI_MEDIA_TYPE_BOND_TINT, UI_MEDIA_TYPE_BOND_WHITE,
            UI_MEDIA_TYPE_CARDSTOCK_106_130_LB, UI_MEDIA_TYPE_CARDSTOCK_75_90_LB, UI_MEDIA_TYPE_CARDSTOCK_91_105_LB,
            UI_MEDIA_TYPE_CARDSTOCK_GE_THAN_221_LB, UI_MEDIA_TYPE_CARDSTOCK_NOT_MORE_THAN_163_GSM,
            UI_MEDIA_TYPE_CARDSTOCK_NOT_MORE_THAN_60_LB, UI_MEDIA_TYPE_GREEN_BAR, UI_MEDIA_TYPE_GREEN_TINT,
            UI_MEDIA_TYPE_HEAVY_106_130_GSM, UI_MEDIA_TYPE_HEAVY_131_175_GSM, UI_MEDIA_TYPE_LABELS_COATED,
            UI_MEDIA_TYPE_LIGHTWEIGHT_16_20_LB, UI_MEDIA_TYPE_PINK_TINT, UI_MEDIA_TYPE_RED_TINT, UI_MEDIA_TYPE_SPECIAL,
            UI_MEDIA_TYPE_YELLOW_TINT, UI_MEDIA_TYPE_PLAIN = plain, UI_MEDIA_TYPE_BOND = bond,
            UI_MEDIA_TYPE_ENVELOPE = envelope, UI_MEDIA_TYPE_HEAVY_ENVELOPE = heavyEnvelope,
            UI_MEDIA_TYPE_LABELS = labels, UI_MEDIA_TYPE_LETTER_HEAD = stationeryletterhead,
            UI_MEDIA_TYPE_PREPUNCHED = stationeryprepunched, UI_MEDIA_TYPE_PRINTED = stationerypreprinted,
            UI_MEDIA_TYPE_RECYCLED = recycled, UI_MEDIA_TYPE_ROUGH = rough,
            UI_MEDIA_TYPE_TRANSPARENCY = transparencyColorLaser, UI_MEDIA_TYPE_HEAVYWEIGHT = heavy,
            UI_MEDIA_TYPE_LIGHTWEIGHT = light
        }

        public enum UiPortConfiguration
        {
            /// <remarks>
            /// Setting not set.
            /// </remarks>
            notSet,

            /// <remarks>
            /// Setting port to Auto (automatic configuration). For 802_11 networking settings setting port to Auto (automatic configuration) does not apply
            /// </remarks>
            AUTO,

            /// <remarks>
            /// For IEEE 802.3 Networking Settings only. Setting port to 10 Mbps half-duplexed
            /// </remarks>
            Item10TX_HALF,

            /// <remarks>
            /// For IEEE 802.3 Networking Settings only. Setting port to 10 Mbps full-duplexed
            /// </remarks>
            Item10TX_FULL,

            /// <remarks>
            /// For IEEE 802.3 Networking Settings only. Setting port to 100 Mbps half-duplexed
            /// </remarks>
            Item100TX_HALF,

            /// <remarks>
            /// For IEEE 802.3 Networking Settings only. Setting port to 100 Mbps full-duplexed
            /// </remarks>
            Item100TX_FULL,

            /// <remarks>
            /// For IEEE 802.3 Networking Settings only.  Setting port to 1 Gbps full-duplexed
            /// </remarks>
            Item1000TX_FULL,

            /// <remarks>
            /// Setting port security to 100 Mbps 802_11b networking mode
            /// *** Depracated, but returned for reading. ***
            /// </remarks>
            S100,

            /// <remarks>
            /// Setting port security to 200 Mbps 802_111g networking mode
            /// *** Depracated, but returned for reading. ***
            /// </remarks>
            S200,

            /// <remarks>
            /// Setting port security to 400 Mbps
            /// *** Depracated, but returned for reading. ***
            /// </remarks>
            S400,

            /// <remarks>
            /// Setting port security to 800 Mbps 802_11n networking mode
            /// *** Depracated, but returned for reading. ***
            /// </remarks>
            S800,

            /// <remarks>
            /// Setting port security to 1600 Mbps
            /// *** Depracated, but returned for reading. ***
            /// </remarks>
            S1600
        }

        [Serializable()]
        public enum UiProductStatusAlertID
        {
            notSet,
            badDuplexerConnection,
            cartridgeLow,
            cartridgeMissing,
            cartridgeVeryLow,
            closeDoorOrCover,
            defectiveMemory,
            hardError,
            printerError,
            incompatibleConsumable,
            incorrectCartridge,
            inPowerSave,
            insertOrCloseTray2,
            installFuser,
            insufficientMemory,
            jamInPrinter,
            manualDuplex,
            manuallyFeed,
            missingMemory,
            misprint,
            mpaccoActive,
            outputBinFull,
            paperPrompt,
            printerMispick,
            printFailure,
            rearShippingMaterialInPlace,
            replaceCartridgeOut,
            rotatePaperInTray,
            replacePickRoller,
            tonerSealInPlace,
            trayEmptyOrOpen,
            unexpectedSizeInTray,
            unknown,
            unsupportedCartridge,
            upgradeFailed,
            usedConsumable,
            genuineHP,
            BIN_ALMOST_FULL, BIN_FULL, BIN_OVERFLOW, CANCELED_JOB, CANCELING, CARTRIDGE_SKU_CONFIRM, CLEANING,
            COMPLETING_JOB, EMPTY_CLEANING, FEEDER_JAM, INITIALIZING, IO_READY, JAM_IN_ACCESSORY, MEDIA_JAM, OFFLINE,
            PAUSED, PRESSED_BUTTON, PRINTER_MEDIA_RELOAD, PRINTING, PROCESSING, READY, REPEATED_SCANNING, REPLACE_SUPPLY,
            SCANNER_JAM, STARTING, SUPPLIES_OUT, SUPPLY_LOW, TRANSIENT_JOB_ALERT, USER_INTERVENTION, WARMING_UP,
            DeviceError, EngineError, EngineWarning, FilterMissing, InputTray, MediaInPrompt, MediaWrongOrientation,
            MissingOrDamagedSupply, OptionalResourceInstallProblem, OrderMarkerSupplyLow, OrderMarkerSupplyVeryLowPrompt,
            OrderSuppliesPrompt, OrderSuppliesStop, OtherPeripheral, Output, Personality, RequiredResource, ScannerError,
            SecurityViolation, Stacker, Stapler, UnexpectedConfigChange, UnexpectedExternalAccessoryDisconnect,
            UnexpectedInternalError, MARKER_SUPPLY_LOW = cartridgeLow, oneGenuineCartridge = CARTRIDGE_SKU_CONFIRM,
            MarkerSupplyLow = cartridgeLow, MarkerSupplyVeryLowPrompt = cartridgeVeryLow,
            TONER_CARTRIDGE_OUT = replaceCartridgeOut, MarkerSupplyVeryLowStop = replaceCartridgeOut,
            OPEN_DOOR = closeDoorOrCover, JAM = jamInPrinter, JamInPrinter = jamInPrinter, LOAD_TRAY = trayEmptyOrOpen,
            MediaEmptyInTray = trayEmptyOrOpen, OUTPUT_BIN_FULL = outputBinFull, MissingMem = missingMemory,
            BadDataFromMem = defectiveMemory, UnsupportedConsumable = unsupportedCartridge,
            MediaWrongSize = unexpectedSizeInTray, ManualPaperFeedPrompt = manuallyFeed, NO_ALERT_ID = unknown,
            NoAlert = notSet
        }
        
        public enum UiStatusCategory
        {
            notSet,
            badDuplexerConnection,
            calibrating,
            cancelJob,
            cartridgeLow,
            cartridgeMissing,
            cartridgeVeryLow,
            closeDoorOrCover,
            coolDownMode,
            defectiveMemory,
            genericProductPrompt,
            printerError,
            incompatibleConsumable,
            incorrectCartridge,
            initializing,
            inPowerSave,
            insertOrCloseTray2,
            installFuser,
            jamInPrinter,
            manualDuplex,
            manuallyFeed,
            missingMemory,
            misprint,
            mpaccoActive,
            outputBinFull,
            paperPrompt,
            printerMispick,
            printFailure,
            processing,
            ready,
            rearShippingMaterialInPlace,
            replaceCartridgeOut,
            replacePickRoller,
            rotatePaperInTray,
            rotatingCarousel,
            shuttingDown,
            tonerSealInPlace,
            trayEmptyOrOpen,
            unexpectedSizeInTray,
            unknown,
            unsupportedCartridge,
            upgradeFailed,
            upgrading,
            usedConsumable,
            adfError,
            faxError,
            nUpCopy,
            fitToPage,
            scanButton,
            scanLocked,
            scanning,
            selectDestination,
            scanHostTimeout,
            faxing,
            faxMemoryFull,
            dialing,
            noDialTone,
            noAnswer,
            pendingRedial,
            connecting,
            sendingPage,
            pageSent,
            receivingFax,
            blockingFax,
            faxReceived,
            cleaning,
            readingPhotoMemoryCard,
            insertPhotoMemoryCard,
            notFoundPhotoMemoryCard,
            rotateProof,
            photoMemoryCardError,
            unsupportedPhotoMemoryCard,
            disabledPhotoMemoryCard,
            personalityJobError,
            deviceInteraction,
            scannerAdfDoorOpen,
            scannerAdfLoaded,
            scannerAdfJam,
            scannerAdfMispick,
            hardError,
            copying,
            insufficientMemory,
            scanWaitingForPC,
            scanProcessing,
            scanToDestinationNotSet,
            scannerError,
            faxProcessing,
            faxDialing,
            faxConnecting,
            faxSending,
            faxReceiving,
            faxBlocking,
            faxSendError,
            faxErrorStorageFull,
            faxReceiveError,
            massStorageFilesFound,
            memoryCardError,
            memoryCardPhotosNotFound,
            printing, detectingPaperSize, ACCESSORY, ACCESSORY_MISSING, ADDITIONAL_DATA, AFTER_ENGINE, AFTER_IMAGE_PREP,
            ALERT_CODE, ALERT_NOTE, AUTO_DISABLE, BUNDLE_TIMEOUT_REMAINING, CALIBRATION, CLOUD_SERVICES,
            CONFIGURABLE_KEYS, CUTTER, DEVICE, DISK, DRYER, DUPLEXER, ENGINE_QUEUE, ENVIRONMENT, EVENT_LOG,
            FAULT_DETAILS, FAX, FINISHER, FIRMWARE_UPDATE, FOLDER, HEALTH_MODULE, IMAGE_PREP_QUEUE,
            INDICATOR_LIGHT_PATTERN, INK_SYSTEM, INPUT_BIN, INPUT_SUPPLIES, IPPS_QUEUE, JOB, LANGUAGE_NOT_INSTALLED,
            LARGEST_CONTIGUOUS_BLOCK, MAINTENANCE_CARTRIDGE, MARKER_SUPPLIES, MEDIA, MEDIA_INPUT_PATH, MEDIA_OUTPUT_PATH,
            MEDIA_TRACKING_SERVER, MESSAGE_CATALOG, NETWORK_CONNECTIVITY, NETWORK_STATS, NETWORK_STATUS, NFC, OTHER,
            OUTPUT_BIN, PAPER_PATH, POWER, PRINTER_INFORMATION, PRINTHEAD, PROCESSING_PATH, REPORT_EXCHANGE, SCANNER,
            SCANNER_ADF, SCANNER_SOURCE, SEAMLESS_COPIES, SECURITY, SEND_QUEUE, SERVICE_STATION, SIMPLE_ALERT, STACKER,
            STORAGE, SUPPLY_MANAGEMENT, TAKEUP_REEL, WEB_SERVICES, WIRELESS_DIRECT
        }


        /// <summary>
        /// Set once by the constructor and exposed read-only through ObjectManager.
        /// </summary>
        private XmlObjectManager _xmlObjManager;

        ////////////////////////////////////////////////////////////////////////////////
        //
        // UI CLASS CONSTRUCTORS
        //
        ////////////////////////////////////////////////////////////////////////////////
    
        /// <summary>
        /// Constructor sets the object manager instance
        /// </summary>
        /// <param name="xmlObjManager">Object manager instance</param>
        protected UiElementMapper(XmlObjectManager xmlObjManager)
        {
            this._xmlObjManager = xmlObjManager;
        }
        
        
        ////////////////////////////////////////////////////////////////////////////////
        //
        // UI CLASS PROPERTIES
        //
        ////////////////////////////////////////////////////////////////////////////////


        /// <summary>
        /// Gets the object manager instance
        /// </summary>
        protected XmlObjectManager ObjectManager
        {
            get
            {
                return _xmlObjManager;
            }
        }
        
        
        /////////////////////////////////////////////////////////////////////////////////
        ////
        //// UI HELPER FUNCTIONS
        ////
        /////////////////////////////////////////////////////////////////////////////////
        
        /// <summary>
        /// Load string mapping for product specific text equivalents for enumerations
        /// </summary>
        /// <param name="assemblyName"> name of assembly where resource can be found </param>
        /// <param name="pathName"> resource path name </param>
        /// <param name="test"> selects the list returning overload </param>
        /// <returns> list of key/value pairs mapping strings to equivalent enumerated values </returns>
        protected List<KeyValuePair<string, string>> LoadStringMap(string assemblyName, string pathName, bool test)
        {                                    
            // GetManifestResourceStream gives null when no resource has that name. The
            // StreamReader constructor then throws, the catch logs it, and the method returns
            // null.
            using (Stream sourceStream = Assembly.Load(assemblyName).GetManifestResourceStream(pathName))
            {
                // Each resource line has the form key=value. Blank lines and lines starting with
                // "#" are skipped. This overload keeps every line in file order, duplicate keys
                // included.
                List<KeyValuePair<string, string>> stringMap = new List<KeyValuePair<string, string>>();
                StreamReader reader = null;
                try
                {
                    reader = new StreamReader(sourceStream);
          
                    String line;
                    while((line = reader.ReadLine()) != null) 
                    {
                        line = line.Trim();
                        if(!line.StartsWith("#"))
                        {
                            // Only the first two parts are used, so any text after a second '=' is
                            // dropped. A non-empty line with no '=' makes pair[1] throw. The
                            // exception is logged and the whole map is lost, returning null.
                            String[] pair = line.Split(new char[] {'='});
                            if(!pair[0].Equals(""))
                            {
                                stringMap.Add(new KeyValuePair<string, string>(pair[0], pair[1]));
                            }
                        }
                    }

                    // Returning from inside try still runs the finally block, which closes the
                    // reader.
                    return stringMap;
                }
                catch(Exception loadMapEx)
                {
                    Console.WriteLine("Exception: " + loadMapEx.Message);
                }
                finally
                {
                    if(reader != null)
                    {
                        reader.Close();
                    }
                }
            }

            // Reached only after an exception. Callers get null rather than a partial map.
            return null;
        }


        /// <summary>
        /// Load string mapping for product specific text equivalents for enumerations
        /// </summary>
        /// <param name="assemblyName"> name of assembly where resource can be found </param>
        /// <param name="pathName"> resource path name </param>
        /// <returns> NameValueCollection of maps for string to equivalent enumerated value </returns>
        protected NameValueCollection LoadStringMap(string assemblyName, string pathName)
        {                                    
            // Same file format and failure handling as the list overload.
            using (Stream sourceStream = Assembly.Load(assemblyName).GetManifestResourceStream(pathName))
            {
                NameValueCollection stringMap = new NameValueCollection();
                StreamReader reader = null;

                try
                {
                    reader = new StreamReader(sourceStream);
          
                    String line;
                    while((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if(!line.StartsWith("#"))
                        {
                            String[] pair = line.Split(new char[] { '=' });
                            if(!pair[0].Equals(""))
                            {
                                // Assigning by index means a later duplicate key replaces the
                                // earlier value.
                                stringMap[pair[0]] = pair[1];
                            }
                        }
                    }

                    return stringMap;
                }
                catch(Exception loadMapEx)
                {
                    Console.WriteLine("Exception: " + loadMapEx.Message);
                }
                finally
                {
                    if(reader != null)
                    {
                        reader.Close();
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Mapping for enumerated values to complex string values.  Values are looked up
        /// in the corresponding product specific string map.
        /// </summary>
        /// <param name="inputString"> string to be looked up in string map </param>
        /// <param name="stringMap"> initial string to map for conversion </param>
        /// <returns> mapped string equivalent </returns>
        protected string GetMappedString(String inputString, NameValueCollection stringMap)
        {
            string returnString = null;

            if(inputString != null)
            {
                // A missing key gives a readable placeholder text instead of null. Only a null
                // input gives null.
                if(stringMap[inputString] != null)
                {
                    returnString = stringMap[inputString];
                }
                else
                {
                    returnString = "String " + inputString + " not available in String Map";
                }
            }    

            return returnString;        
        }


        /// <summary>
        /// Reverse mapping for complex string values to enumerated values.  Values are looked up
        /// in the corresponding product specific string map.
        /// </summary>
        /// <param name="inputString"> string to be looked up in string map </param>
        /// <param name="stringMap"> initial string to map for conversion </param>
        /// <returns> mapped string equivalent </returns>
        protected string GetReverseMappedString(String inputString, NameValueCollection stringMap)
        {
            string returnString = null;

            if(inputString != null)
            {
                // Linear search by value. When several keys share the value, the first key added
                // is returned. With no match, the result is null.
                for(int i=0; i < stringMap.Count; i++)
                {
                    string key = stringMap.GetKey(i);
                    // Indexing by key returns all values joined by commas if a key was ever added
                    // twice, so this match would then fail.
                    if(stringMap[key].Equals(inputString))
                    {
                        returnString = key;
                        break;
                    }
                }
            }    

            return returnString;        
        }

        protected object GetEnumeration(string enumValue, Type enumType)
        {
            // Enum.Parse throws on an unknown name or a null value. Nothing is caught here.
            return Enum.Parse(enumType, enumValue);
        } 
        

        /// <summary>
        /// Mapping for enumerated values to complex string values.  Values are looked up
        /// in the corresponding product specific string map.
        /// </summary>
        /// <param name="inputList"> strings to be looked up in string map </param>
        /// <param name="stringMap"> initial string to map for conversion </param>
        /// <param name="localize"> flag to determine if String mapping should be localized </param>
        /// <returns> list containing mapped string equivalent enum items </returns>
        protected List<EnumerationListItem> GetMappedEnumerationList(System.Array inputList, List<KeyValuePair<string, string>> stringMap, bool localize)
        {
            // Empty or null input gives null, not an empty list.
            List<EnumerationListItem> returnList = null;

            if(inputList != null && inputList.Length > 0)
            {
                returnList = new List<EnumerationListItem>();

                // Each element is cast to string, so an array of enum values would throw here.
                // This overload needs an array of strings.
                foreach(string listEntry in inputList)
                {
                    bool foundEntry = false;
                    // Every matching pair is added. A key repeated in the map therefore adds one
                    // item per occurrence.
                    stringMap.ForEach(delegate(KeyValuePair<string, string> keyVal)
                    {
                        if(keyVal.Key.Equals(listEntry))
                        {
                            EnumerationListItem listItem = new EnumerationListItem(keyVal.Value, listEntry, localize);
                            returnList.Add(listItem);
                            foundEntry = true;
                        }
                    });

                    if(!foundEntry)
                    {
                        string notAvailable = "Entry " + listEntry + " not available in String Map";
                        EnumerationListItem listItem = new EnumerationListItem(notAvailable, listEntry, localize);
                        returnList.Add(listItem);
                    }
                }
            }

            return returnList;
        }


        /// <summary>
        /// Mapping for enumerated values to complex string values.  Values are looked up
        /// in the corresponding product specific string map.
        /// </summary>
        /// <param name="inputList"> values to be looked up in string map </param>
        /// <param name="stringMap"> initial string to map for conversion </param>
        /// <param name="localize"> flag to determine if String mapping should be localized </param>
        /// <returns> mapped string equivalent enum items </returns>
        protected ArrayList GetMappedEnumerationList(System.Array inputList, NameValueCollection stringMap, bool localize)
        {
            // Returns null for null or empty input. Unmatched entries still get a placeholder
            // item, so the output has one item per input element, in input order.
            ArrayList returnList = null;

            if(inputList != null && inputList.Length > 0)
            {
                returnList = new ArrayList();
                
                foreach(object o in inputList)
                {
                    // Elements are converted with ToString, so an array from Enum.GetValues maps
                    // by member name.
                    string listEntry = o.ToString();
                    if(stringMap[listEntry] != null)
                    {
                        EnumerationListItem listItem = new EnumerationListItem(stringMap[listEntry], listEntry, localize);
                        returnList.Add(listItem);
                    }
                    else
                    {
                        string notAvailable = "Entry " + listEntry + " not available in String Map";
                        EnumerationListItem listItem = new EnumerationListItem(notAvailable, listEntry, localize);
                        returnList.Add(listItem);
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// Mapping for enumerated values to raw string values.
        /// </summary>
        /// <param name="inputList"> array of string values to map </param>
        /// <returns> list containing mapped string equivalent enum items </returns>
        protected static ArrayList GetRawEnumerationList(System.Array inputList)
        {
            ArrayList returnList = null;

            if(inputList != null && inputList.Length > 0)
            {
                returnList = new ArrayList();
                
                foreach(object o in inputList)
                {
                    string listEntry = o.ToString();
                    EnumerationListItem listItem = new EnumerationListItem(listEntry, listEntry, false);
                    returnList.Add(listItem);
                }
            }

            return returnList;
        }


        /// <summary>
        /// Grows an array by 1, keeping the existing values intact.
        /// </summary>
        /// <param name="arrayToGrow"> array to grow </param>
        /// <param name="arrayType"> type of the array </param>
        /// <returns> grown array containing all of the values in the original plus one for a new value </returns>
        protected void GrowArrayByOne(ref System.Array arrayToGrow, Type arrayType)
        {
            // Each call allocates a new array and copies every element. Adding n items this way
            // costs O(n²).
            System.Array tempArray = null;

            if(arrayToGrow == null)
            {
                // A null array becomes a new one-element array of arrayType.
                arrayToGrow = System.Array.CreateInstance(arrayType, 1);
            }
            else
            {
                // Clone the original so it can be copied back into the new array
                tempArray = (System.Array)arrayToGrow.Clone();

                // Create the new array with the original + 1
                arrayToGrow = System.Array.CreateInstance(arrayType, arrayToGrow.Length + 1);

                // Copy the original into the new array.
                System.Array.Copy(tempArray, arrayToGrow, tempArray.Length);
            }    
        }


        /// <summary>
        /// Adds the supplied item to the end of the array.  It is assumed that the array has been sized appropriately.
        /// GrowArrayByOne() can be used for dynamic sizing if necessary.
        /// </summary>
        /// <param name="arrayToAdd"> array to add to </param>
        /// <param name="itemToAdd"> item to add to array </param>
        /// <returns> array with new item added to the end </returns>
        protected void AddEntryToEndOfArray(ref System.Array arrayToAdd, object itemToAdd)
        {
            // Overwrites the last slot. Call this right after GrowArrayByOne, or the existing last
            // element is replaced. An empty array throws.
            arrayToAdd.SetValue(itemToAdd, arrayToAdd.Length - 1);
        }

    }  // end class UiElementMapper
}
