/*
 * Declares a read-only contract for a device configuration page, covering identity, network,
 * memory, counters, paper handling, print quality, PDL, security, timers, photo, copy and fax
 * settings. Every member is a getter and there are no methods, so the interface offers no way to
 * set a value and no call order to keep. Many values sit beside a bool ending in Supported or an
 * ArrayList ending in Support. The interface does not tie them together, so what a value returns
 * when its flag is false is left to each implementation.
 */
using System.Collections;

namespace Com.HP.HPXML.Mapper
{
    public interface DeviceConfigPageElementMapper
    {
        /// <summary>
        /// Identification values are plain strings, so the type system does not parse or check a
        /// serial number or a datecode, and any format rules live in the implementation.
        /// </summary>
        string ProductName { get; }
        string FormatterNumber { get; }
        string ProductSerialNumber { get; }
        string ServiceId { get; }
        string FirmwareDatecode { get; }
        string TelecomVersion { get; }
        /// <summary>
        /// Supported and Installed, like ColorSupported and ColorEnabled below, are separate flags,
        /// so the two can differ and callers must read both.
        /// </summary>
        bool AdfSupported { get; }
        bool AdfInstalled { get;  }
        bool ColorSupported { get;  }
        bool ColorEnabled { get; }
        /// <summary>
        /// Here the Supported flag comes before its resolution, the reverse of the counter pairs
        /// further down, and the resolution itself is a string rather than a number.
        /// </summary>
        bool MaxMonoPrintResolutionSupported { get; }
        string MaxMonoPrintResolution { get;  }
        bool MaxColorPrintResolutionSupported { get; }
        string MaxColorPrintResolution { get; }
        string ControllerNumber { get;  }
        string DeviceDescription { get; }
        string DeviceLanguage { get; }
        /// <summary>
        /// ArrayList is untyped, so this contract does not fix the element type of any Support
        /// list, and callers must cast each element they read.
        /// </summary>
        ArrayList DeviceLanguageSupport { get; }
        string AssetNumber { get; }
        string CompanyName { get; }
        string ContactPerson { get; }
        /// <summary>
        /// Only whether a password is set is exposed; no member returns the password itself.
        /// </summary>
        bool PasswordSet { get; }
        bool PasswordSetSupported { get; }
        string HardwareAddress { get; }
        string DefaultHostName { get; }
        /// <summary>
        /// Addresses are strings, so the type rules out neither an empty value nor a malformed one.
        /// </summary>
        string IpAddress { get; }
        string Ipv6Address { get; }
        string Ipv4Status { get;  }
        string Ipv6Status { get;  }
        ArrayList Ipv4StatusSupport { get;  }
        ArrayList Ipv6StatusSupport { get;  }
        bool ShowIpOnCpSupported { get;  }
        bool ShowIpOnCp { get;  }
        /// <summary>
        /// Memory sizes are strings with no unit fixed here, so any arithmetic needs parsing that
        /// matches the implementation's format.
        /// </summary>
        string TotalMemory { get;  }
        string AvailableMemory { get;  }
        bool PclSupported { get;  }
        bool Pcl5cSupported { get;  }
        bool Pcl5eSupported { get;  }
        bool PclXlSupported { get;  }
        bool PsSupported { get;  }
        bool PdfSupported { get;  }
        /// <summary>
        /// Only DIMM1 has side sizes, side types and a type list, while DIMM2 has just an enabled
        /// flag, so per-side detail for a second module cannot be read through this interface.
        /// </summary>
        bool DIMM1Enabled { get;  }
        bool DIMM2Enabled { get;  }
        string DIMM1_Side1Size { get;  }
        string DIMM1_Side1Type { get; }
        string DIMM1_Side2Size { get; }
        string DIMM1_Side2Type { get; }
        ArrayList DIMM1_TypeSupport { get; }

        //PrintEngineGroup
        int TotalPagesPrinted { get; }
        /// <summary>
        /// Every count in this group is an int followed by its own Supported flag; an int tops out
        /// at 2,147,483,647, so a larger device total cannot be represented.
        /// </summary>
        bool TotalPagesPrintedSupported { get; }
        int TotalColorPagesPrinted { get; }
        bool TotalColorPagesPrintedSupported { get; }
        int TotalMonoPagesPrinted { get; }
        bool TotalMonoPagesPrintedSupported { get; }
        int TotalDuplexPagesPrinted { get; }
        bool TotalDuplexPagesPrintedSupported { get; }
        int TotalPagesMispicked { get; }
        bool TotalPagesMispickedSupported { get; }
        int TotalPagesJammed { get; }
        bool TotalPagesJammedSupported { get; }
        int TotalPagesEconomode { get; }
        bool TotalPagesEconomodeSupported { get; }
        int TotalPCL6PagesPrinted { get; }
        bool TotalPCL6PagesPrintedSupported { get; }
        int TotalPSPagesPrinted { get; }
        bool TotalPSPagesPrintedSupported { get; }
        int TotalPCLPagesPrinted { get; }
        bool TotalPCLPagesPrintedSupported { get; }

        //PhotoUsageGroup
        int PhotoColorPagesPrinted { get; }
        bool PhotoColorPagesPrintedSupported { get; }
        int PhotoMonoPagesPrinted { get; }
        bool PhotoMonoPagesPrintedSupported { get; }
        int PhotoCompactFlashInsertCount { get; }
        bool PhotoCompactFlashInsertCountSupported { get; }
        int PhotoMemoryStickInsertCount { get; }
        bool PhotoMemoryStickInsertCountSupported { get; }
        int PhotoMemoryStickProInsertCount { get; }
        bool PhotoMemoryStickProInsertCountSupported { get; }
        int PhotoSmartMediaInsertCount { get; }
        bool PhotoSmartMediaInsertCountSupported { get; }
        int PhotoSecureDigitalInsertCount { get; }
        bool PhotoSecureDigitalInsertCountSupported { get; }
        int PhotoMMCInsertCount { get; }
        bool PhotoMMCInsertCountSupported { get; }
        int PhotoXDInsertCount { get; }
        bool PhotoXDInsertCountSupported { get; }

        //PictBridgeUsageGroup
        int PictBridgePagesPrinted { get; }
        /// <summary>
        /// Because each count has a separate flag, a count of 0 on its own does not show whether
        /// the device tracks that count.
        /// </summary>
        bool PictBridgePagesPrintedSupported { get; }
        int PictBridgeConnections { get; }
        bool PictBridgeConnectionsSupported { get; }

        //CopyUsageGroup
        int CopyFlatbedPagesScanned { get; }
        /// <summary>
        /// Copy counters split scanning by source (flatbed or ADF) and printing by mono or color,
        /// and each has its own flag.
        /// </summary>
        bool CopyFlatbedPagesScannedSupported { get; }
        int CopyADFPagesScanned { get; }
        bool CopyADFPagesScannedSupported { get; }
        int CopyMonoPagesPrinted { get; }
        bool CopyMonoPagesPrintedSupported { get; }
        int CopyColorPagesPrinted { get; }
        bool CopyColorPagesPrintedSupported { get; }

        //ScanUsageGroup
        int ScanADFPagesToHost { get; }
        bool ScanADFPagesToHostSupported { get; }
        int ScanFlatbedPagesToHost { get; }
        bool ScanFlatbedPagesToHostSupported { get; }

        //FaxUsageGroup
        bool FaxEnabled { get; }
        /// <summary>
        /// FaxEnabled and FaxSupported come before the fax counters, and each counter still carries
        /// its own Supported flag.
        /// </summary>
        bool FaxSupported { get; }
        int FaxADFPagesScanned { get; }
        bool FaxADFPagesScannedSupported { get; }
        int FaxFlatbedPagesScanned { get; }
        bool FaxFlatbedPagesScannedSupported { get; }
        int FaxPagesPrinted { get; }
        bool FaxPagesPrintedSupported { get; }
        int FaxPagesSentFromPC { get; }
        bool FaxPagesSentFromPCSupported { get; }
        int FaxPagesReceivedToPC { get; }
        bool FaxPagesReceivedToPCSupported { get; }

        //ScannerEngineGroup
        int ScannerEngineTotalADFPages { get; }
        bool ScannerEngineTotalADFPagesSupported { get; }
        int ScannerEngineTotalFlatbedPages { get; }
        bool ScannerEngineTotalFlatbedPagesSupported { get; }
        int ScannerEnginePagesJammed { get; }
        bool ScannerEnginePagesJammedSupported { get; }

        //PrintDefaultsGroup
        string DefaultPaperSize { get; }
        /// <summary>
        /// The default size and type each pair a value with a support list but have no Supported
        /// flag, unlike the tray settings that follow.
        /// </summary>
        ArrayList DefaultPaperSizeSupport { get; }
        string DefaultPaperType { get; }
        ArrayList DefaultPaperTypeSupport { get; }
        /// <summary>
        /// Each tray size and type is a flag, a current string and a support list, repeated for
        /// exactly three trays, so more trays would need new members.
        /// </summary>
        bool Tray1SizeSupported { get; }
        string Tray1Size { get; }
        ArrayList Tray1SizeSupport { get; }
        bool Tray1TypeSupported { get; }
        string Tray1Type { get; }
        ArrayList Tray1TypeSupport { get; }
        bool Tray2SizeSupported { get; }
        string Tray2Size { get; }
        ArrayList Tray2SizeSupport { get; }
        bool Tray2TypeSupported { get; }
        string Tray2Type { get; }
        ArrayList Tray2TypeSupport { get; }
        bool Tray3SizeSupported { get; }
        string Tray3Size { get; }
        ArrayList Tray3SizeSupport { get; }
        bool Tray3TypeSupported { get; }
        string Tray3Type { get; }
        ArrayList Tray3TypeSupport { get; }
        /// <summary>
        /// PaperOutTime is an int with no unit given, and PaperOutAction is a string with no
        /// support list to check it against.
        /// </summary>
        int PaperOutTime { get; }
        string PaperOutAction { get; }
        bool ManualFeed { get; }
        bool ManualFeedSupported { get; }
        bool Duplex { get; }
        bool DuplexSupported { get; }
        string DuplexBind { get; }
        bool DuplexBindSupported { get; }
        ArrayList DuplexBindSupport { get; }
        ArrayList MediaTypeModeSupport { get; }

        #region MediaTypeIdentifier
        /// <summary>
        /// Each media type identifier is a separate string getter with no collection over them, so
        /// code that needs every one must read each property by name.
        /// </summary>
        string PlainMediaType { get; }
        string HPMatte90gMediaType { get; }
        string HPMatte105gMediaType { get; }
        string HPMatte120gMediaType { get; }
        string HPMatte160gMediaType { get; }
        string HPCoverMediaType { get; }
        string HPMattePhotoMediaType { get; }
        string HPGlossy130gMediaType { get; }
        string HPGlossy120gMediaType { get; }
        string HPGlossy160gMediaType { get; }
        string HPTriGlossy160gMediaType { get; }
        string HPGlossyPhotoMediaType { get; }
        string HPPhotoMediaType { get; }
        string HPPhotoPlusMediaType { get; }
        string HPPremiumCoverMediaType { get; }
        string HPPremiumPlusPhotoMediaType { get; }
        string LightMediaType { get; }
        string MidWeightMediaType { get; }
        string HeavyMediaType { get; }
        string ExtraHeavyMediaType { get; }
        string CardStockMediaType { get; }
        string LightGlossyMediaType { get; }
        string GlossMediaType { get; }
        string HeavyGlossMediaType { get; }
        string XHeavyGlossyMediaType { get; }
        string CardGlossyMediaType { get; }
        string TransparencyMediaType { get; }
        string LabelsMediaType { get; }
        string LetterheadMediaType { get; }
        string EnvelopeMediaType { get; }
        string HeavyEnvelopeMediaType { get; }
        string PreprintedMediaType { get; }
        string PrepunchedMediaType { get; }
        string ColoredMediaType { get; }
        string BondMediaType { get; }
        string RecycledMediaType { get; }
        string RoughMediaType { get; }
        string HeavyRoughMediaType { get; }
        string ToughMediaType { get; }
        string OpaqueFilmMediaType { get; }
        #endregion
        bool AutoContinue { get; }
        bool AutoContinueSupported { get; }
        /// <summary>
        /// Copies has no range set here, so the type excludes neither 0 nor a negative value.
        /// </summary>
        int Copies { get; }
        bool CopiesSupported { get; }
        string Courier { get; }
        string Orientation { get; }
        bool Ret { get; }
        bool RetSupported { get; }
        bool WideA4 { get; }
        bool WideA4Supported { get; }

        //PrintQualityGroup
        string MonoPrintResolution { get; }
        /// <summary>
        /// Only the resolutions have Supported flags; bit depth is a string with no flag and must
        /// be parsed before any numeric use.
        /// </summary>
        string MonoBitsPerPixel { get; }
        bool MonoPrintResolutionSupported { get; }
        string ColorPrintResolution { get; }
        string ColorBitsPerPixel { get; }
        bool ColorPrintResolutionSupported { get; }
        bool Economode { get; }
        bool EconomodeSupported { get; }
        int BlackPrintDensity { get; }
        bool BlackPrintDensitySupported { get; }
        bool FastFirstPageOut { get; }
        bool FastFirstPageOutSupported { get; }

        //PDLSettingsGroup
        int ConnectionTimeout { get; }
        /// <summary>
        /// ConnectionTimeout is an int with no unit given, while JamRecovery follows the
        /// string-plus-support-list layout.
        /// </summary>
        bool ConnectionTimeoutSupported { get; }
        string JamRecovery { get; }
        ArrayList JamRecoverySupport { get; }
        /// <summary>
        /// PCL5 font settings are all strings, and only the symbol set has a support list, so
        /// source, number, pitch, point size and form lines cannot be checked against a list here.
        /// </summary>
        string Pcl5FontSource { get; }
        string Pcl5FontNumber { get; }
        string Pcl5FontPitch { get; }
        string Pcl5FontPointSize { get; }
        string Pcl5SymbolSet { get; }
        ArrayList Pcl5SymbolSetSupport { get; }
        string Pcl5FormLines { get; }
        bool Pcl5LineTermination { get; }
        bool PsPrintError { get; }

        //SecurityGroup
        bool RestrictColorSupported { get; }
        bool RestrictColor { get; }
        bool OverrideActive { get; }
        bool MPACCOActiveSupported { get; }
        bool MPACCOActive { get; }

        //TimersGroup
        string SleepDelay { get; }
        /// <summary>
        /// Both delays are strings with no unit or support list, so converting them to a duration
        /// depends on the implementation's format.
        /// </summary>
        string AutoOffDelay { get; }

        //PhotoConfigGroup
        bool PhotoCardSupported { get; }
        /// <summary>
        /// Photo settings mix both layouts: image size and output color have support lists, and the
        /// copy count has a Supported flag.
        /// </summary>
        bool PhotoCardEnabled { get; }
        string PhotoImageSize { get; }
        ArrayList PhotoImageSizeSupport { get; }
        bool PhotoNumCopiesSupported { get; }
        int PhotoNumCopies { get; }
        string PhotoOutputColor { get; }
        ArrayList PhotoOutputColorSupport { get; }

        //CopyConfigGroup
        bool CopySupported { get; }
        bool CopyEnabled { get; }
        string CopyQuality { get; }
        ArrayList CopyQualitySupport { get; }
        /// <summary>
        /// Copy contrast uses the UiElementMapper.UiContrast type, the same type as FaxContrast,
        /// instead of a string.
        /// </summary>
        UiElementMapper.UiContrast CopyContrast { get; }
        string Collation { get; }
        int NumberCopies { get; }
        string DefaultCopyReduceEnlarge { get; }
        ArrayList DeviceReduceEnlargeSupport { get; }
        int CopyOptionsCustom { get; }

        //FaxConfigGroup
        string FaxResolution { get; }
        /// <summary>
        /// Nearly every fax choice is a string plus a support list. The redial options and several
        /// other bools have no Supported flag, while silence detection, number confirmation and V34
        /// do.
        /// </summary>
        ArrayList FaxResolutionSupport { get; }
        UiElementMapper.UiContrast FaxContrast { get; }
        string FaxGlassPageSize { get; }
        ArrayList FaxGlassPageSizeSupport { get; }
        string DialMode { get; }
        ArrayList DialModeSupport { get; }
        bool RedialOnBusy { get; }
        bool RedialOnNoAnswer { get; }
        bool RedialOnCommError { get; }
        string DialPrefixValue { get; }
        bool DetectDialTone { get; }
        bool BillingCodes { get; }
        string AnswerMode { get; }
        ArrayList AnswerModeSupport { get; }
        /// <summary>
        /// RingsToAnswer has no range set here, so the type does not rule out 0.
        /// </summary>
        int RingsToAnswer { get; }
        string AnswerRingPattern { get; }
        ArrayList AnswerRingPatternSupport { get; }
        bool ExtensionPhone { get; }
        bool SilenceDetectionSupported { get; }
        bool SilenceDetectionEnabled { get; }
        bool FitToPage { get; }
        bool StampReceivedFaxes { get; }
        bool FaxNumberConfirmationSupported { get; }
        bool FaxNumberConfirmationEnabled { get; }
        bool FaxForwardEnabled { get; }
        bool BlockFaxesEnabled { get; }
        bool ErrorCorrectionEnabled { get; }
        bool V34Supported { get; }
        bool V34Enabled { get; }
        bool FaxSpeedSupported { get; }
        string FaxSpeed { get; }
        ArrayList FaxSpeedSupport { get; }
        string LineMonitorVolume { get; } 
        ArrayList LineMonitorVolumeSupport { get; }
        string AlarmVolume { get; }
        ArrayList AlarmVolumeSupport { get; }
        string RingVolume { get; }
        ArrayList RingVolumeSupport { get; }
        string KeyPressVolume { get; }
        ArrayList KeyPressVolumeSupport { get; }
        string FaxCallReport { get; }
        ArrayList FaxCallReportSupport { get; }
        string FaxConfirmationReport { get; }
        ArrayList FaxConfirmationSupport { get; }
        string FaxErrorReport { get; }
        ArrayList FaxErrorReportSupport { get; }
        bool IncludeFirstPageEnabled { get; }
        bool AutoLogPrintingEnabled { get; }
        /// <summary>
        /// The trace options end the contract with the same string-plus-list form as the report
        /// settings above.
        /// </summary>
        string T30TraceOptions { get; }
        ArrayList T30TraceOptionsSupport { get; }
    }
}
