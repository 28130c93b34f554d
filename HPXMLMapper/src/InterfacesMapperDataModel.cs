using System;

namespace Com.HP.HPXML.Mapper
{
	#region NetworkSummary

	public interface Ipv6Settings
    {
	    int AddressExpirationLeaseTime { get; }

	    string DefaultGateway { get; }

	    int DhcpLeaseLifeTime { get; }

	    string DhcpServerIPAddress { get; }

	    string DomainName { get; }

	    string DomainNameConfigMethod { get; }

	    string DomainNameConfigurationServer { get; }

	    string Hostname { get; }

	    string HostnameConfigMethod { get; }

	    string HostnameConfigurationServer { get; }

	    string IpAddress { get; }

	    string IpConfigMethod { get; }

	    int IpAddressPrefixLength { get; }
	    bool IpAddressPrefixLengthSupported { get; }

	    string SubnetMask { get; }

	    string WinsServerName { get; }

	    string WinsServerConfigMethod { get; }

	    string WinsConfigurationServer { get; }

	    long IpAddressPreferredLifetime { get; }

	    long IpAddressValidLifetime { get; }
	}

    public interface NetworkSummaryPageElementMapper
    {
	    bool Ipv4StatusSupported { get; }

	    string Ipv4Status { get; }

	    string Ipv4IPAddress { get; }

	    string Ipv4SubnetMask { get; }

	    string Ipv4DefaultGateway { get; }

	    bool Ipv4IPConfigBySupported { get; }

	    string Ipv4IPConfigBy { get; }

	    string Ipv4ConfigurationServer { get; }

	    string Ipv4DHCPLeaseTime { get; }

	    string Ipv4WINSServer { get; }

	    string Ipv6DomainName { get; }

	    string IPv6Status { get; }

	    string IPv6PreferredAddress { get; }

	    Ipv6Settings[] Ipv6Settings { get; }

	    string HostName { get; }

	    string DomainName { get; }

	    string BonjourServiceName { get; }

	    string BonjourDomainName { get; }

	    string HardwareAddress { get; }

	    string FirmwareDatecode { get; }

	    bool SpeedDuplexNegotiationSupported { get; }

	    string SpeedDuplexNegotiation { get; }

	    bool NetworkSpeedSupported { get; }

	    string NetworkSpeed { get; }

	    bool NetworkDuplexSupported { get; }

	    string NetworkDuplex { get; }

	    bool AutomaticCrossoverSupported { get; }

	    bool AutomaticCrossover { get; }

	    bool ConnectionTimeoutSupported { get; }

	    string ConnectionTimeout { get; }

	    string SNMPVersion { get; }

	    string SNMPStatus { get; }

	    string GetCommunityName { get; }

	    string SetCommunityName { get; }

	    string TotalPacketsReceived { get; }

	    string UnicastPacketsReceived { get; }

	    string BadPacketsReceived { get; }

	    string FramingErrorsReceived { get; }

	    string TotalPacketsTransmitted { get; }

	    string UnsendablePackets { get; }

	    string TransmitCollisions { get; }

	    string TransmitLateCollisions { get; }

	    bool IPv4Enabled { get; }

	    bool IPv6Enabled { get; }

	    bool LPDPrintingEnabled { get; }

	    bool CIFSSupported { get; }

	    bool CIFSEnabled { get; }

	    bool mDNSConfigEnabled { get; }

	    bool SLPConfigEnabled { get; }

	    bool WSDiscoveryEnabled { get; }

	    bool SnmpEnabled { get; }

	    bool ShowIPOnCPSupported { get; }

	    bool ShowIPOnCPEnabled { get; }

	    bool DHCPv6Supported { get; }

	    bool DHCPv6Enabled { get; }

	    bool LLMNRSupported { get; }

	    bool LLMNREnabled { get; }

	    string mDNSName { get; }

	    bool Printing9100Supported { get; }

	    bool Printing9100Enabled { get; }

	    bool DHCPSupported { get; }

	    bool DHCPEnabled { get; }

	    bool BOOTPSupported { get; }

	    bool BOOTPEnabled { get; }

	    bool AUTOIPSupported { get; }

	    bool AUTOIPEnabled { get; }

	    bool PasswordSetSupported { get; }

	    bool PasswordSetEnabled { get; }
    }
    #endregion



    /// <summary> 
    /// This interface has method to get the config page memory card settings
    /// </summary> 
	public interface MemoryCardPageElementMapper
	{
		/// <summary>
		/// This function is used to get the Photo memory card settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		#region ------------- Pict Bridge Settings --------------

		/// <summary>
		/// This function is used to get or set PictBridgeEnabled
		/// </summary>
		bool PictBridgeEnabled {get; set;}

		/// <summary>
		/// This function is used to get PictBridgeEnabledSupported
		/// </summary>
		bool PictBridgeEnabledSupported {get;}

		/// <summary>
		/// This function is used to get PictBridgeFunctionalitySupported
		/// </summary>
		bool PictBridgeFunctionalitySupported {get;}

		/// <summary>
		/// This function returns the functionality of PictBridge
		/// </summary>
		bool PictBridgeFunctionality
		{
		    get;
		}
		#endregion

		#region ------------- Photo Card Settings ---------------

		/// <summary>
		/// This function is used to get or set PhotoCardEnabled
		/// </summary>
		bool PhotoCardEnabled {get; set;}

		/// <summary>
		/// This function is used to get PhotoCardEnabledSupported
		/// </summary>
		bool PhotoCardEnabledSupported {get;}

		/// <summary>
		/// This function is used to get PhotoCardSupported
		/// </summary>
		bool PhotoCardSupported {get;}

		/// <summary>
		/// This function is used to get PhotoCardFunctionalitySupported
		/// </summary>
		bool PhotoCardFunctionalitySupported {get;}

		/// <summary>
		/// This function is used to get PhotoCardFunctionality
		/// </summary>
		bool PhotoCardFunctionality
		{
		    get;
		}

		/// <summary>
		/// This function is used to get or set PhotoImageSize
		/// </summary>
		string PhotoImageSize{get; set;}

		/// <summary>
		/// This function is used to get PhotoImageSizeSupported
		/// </summary>
		bool PhotoImageSizeSupported {get;}

		/// <summary>
		/// This function is used to get or set PhotoNumCopies
		/// </summary>
		string PhotoNumCopies{get; set;}

		/// <summary>
		/// This function is used to get PhotoNumCopiesSupported
		/// </summary>
		bool PhotoNumCopiesSupported {get;}

		/// <summary>
		/// This function is used to get PhotoNumCopiesRange
		/// </summary>
		System.Collections.Hashtable PhotoNumCopiesRange {get;}


		/// <summary>
		/// This function is used to get or set PhotoOutputColor
		/// </summary>
		string PhotoOutputColor{get; set;}

		/// <summary>
		/// This function is used to get PhotoOutputColorSupported
		/// </summary>
		bool PhotoOutputColorSupported {get;}

		/// <summary>
		/// This function is used to get PhotoImageSizeList
		/// </summary>
		System.Collections.ArrayList PhotoImageSizeList {get;}

		/// <summary>
		/// This function is used to get PhotoOutputColorList
		/// </summary>
		System.Collections.ArrayList PhotoOutputColorList {get;}
		#endregion
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// NetworkAdvanced settings
	/// </summary> 
	public interface NetworkAdvancedPageElementMapper
	{
		/// <summary> 
		/// This function is used to get the NetworkAdvanced settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to get/set SpeedDuplexNegotiation
		/// </summary>
		string SpeedDuplexNegotiation{get; set;}

		/// <summary>
		/// This function is used to get SpeedDuplexNegotiationSupported
		/// </summary>
		bool SpeedDuplexNegotiationSupported {get;}

		/// <summary>
		/// This function is used to Set Speed & Negotiation
		/// </summary>
		void SetSpeedDuplexNegotiationMode(string speed, string duplex);

		/// <summary>
		/// This function is used to Get Speed
		/// </summary>
		string NetworkManualSpeed{get;}

		/// <summary>
		/// This function is used to check whether Speed is supported
		/// </summary>
		bool NetworkManualSpeedSupported {get;}

		/// <summary>
		/// This function is used to get list of Port Speed
		/// </summary>
		System.Collections.ArrayList NetworkManualSpeedList {get;}

		/// <summary>
		/// This function is used to Get Duplex
		/// </summary>
		string NetworkManualDuplex{get;}

		/// <summary>
		/// This function is used to check whether Duplex is supported
		/// </summary>
		bool NetworkManualDuplexSupported {get;}

		/// <summary>
		/// This function is used to get list of Duplex modes
		/// </summary>
		System.Collections.ArrayList NetworkManualDuplexList {get;}

		/// <summary>
		/// This function is used to get Automatic Crossover
		/// </summary>
		bool AutomaticCrossoverEnabled {get;set;}

		/// <summary>
		/// This function returns whether Automatic crossover is supported or not
		/// </summary>
		bool AutomaticCrossoverSupported
		{
		    get;
		}

		/// <summary>
		/// This function is used to get IPv4Enabled
		/// </summary>
		bool IPv4Enabled {get;set;}

		/// <summary>
		/// This function is used to get IPv4Supported
		/// </summary>
		bool IPv4Supported {get;}

		/// <summary>
		/// This function is used to get IPv6Enabled
		/// </summary>
		bool IPv6Enabled {get;set;}

		/// <summary>
		/// This function is used to get IPv6Supported
		/// </summary>
		bool IPv6Supported {get;}

		/// <summary>
		/// This function is used to Get/Set ShowIPOnCPEnabled
		/// </summary>
		bool ShowIPOnCPEnabled {get;set;}

		/// <summary>
		/// This function is used to Get ShowIPOnCPSupported
		/// </summary>
		bool ShowIPOnCPSupported {get;}

		/// <summary>
		/// This function is used to Get/Set WSDiscoveryEnabled
		/// </summary>
		bool WSDiscoveryEnabled {get;set;}

		/// <summary>
		/// This function is used to Get WSDiscoverySupported
		/// </summary>
		bool WSDiscoverySupported {get;}
	
		/// <summary>
		/// This function is used to Get/Set SLPConfigEnabled
		/// </summary>
		bool SLPConfigEnabled {get;set;}

		/// <summary>
		/// This function is used to Get SLPConfigSupported
		/// </summary>
		bool SLPConfigSupported {get;}

		/// <summary>
		/// This function is used to Get/Set BonjourEnabled
		/// </summary>
		bool BonjourEnabled {get;set;}

		/// <summary>
		/// This function is used to Get BonjourSupported
		/// </summary>
		bool BonjourSupported {get;}

		/// <summary>
		/// This function is used to Get/Set LPDPrintingEnabled
		/// </summary>
		bool LPDPrintingEnabled {get;set;}

		/// <summary>
		/// This function is used to Get LPDPrintingSupported
		/// </summary>
		bool LPDPrintingSupported {get;}

		/// <summary>
		/// This function is used to Get/Set CIFSEnabled
		/// </summary>
		bool CIFSEnabled {get;set;}

		/// <summary>
		/// This function is used to Get CIFSSupported
		/// </summary>
		bool CIFSSupported {get;}

		/// <summary>
		/// This function is used to Get/Set Printing9100Enabled
		/// </summary>
		bool Printing9100Enabled {get;set;}

		/// <summary>
		/// This function is used to Get Printing9100Supported
		/// </summary>
		bool Printing9100Supported {get;}


		/// <summary>
		/// This function is used to Get/Set DHCPv6Enabled
		/// </summary>
		bool DHCPv6Enabled {get;set;}

		/// <summary>
		/// This function is used to Get DHCPv6Supported
		/// </summary>
		bool DHCPv6Supported {get;}

		/// <summary>
		/// This function is used to Get/Set LLMNREnabled
		/// </summary>
		bool LLMNREnabled {get;set;}

		/// <summary>
		/// This function is used to Get LLMNRSupported
		/// </summary>
		bool LLMNRSupported {get;}

		/// <summary>
		/// This function is used to get/set ReleaseRenewDHCPv4Address
		/// </summary>
		bool ReleaseRenewDHCPv4Address {get;set;}

		/// <summary>
		/// This function is used to get whether ReleaseRenewDHCPv4Address operation is supported or not
		/// </summary>
		bool ReleaseRenewDHCPv4AddressSupported {get;}

		/// <summary>
		/// This function is used to get RestoreNetworkSettingsSupported
		/// </summary>
		bool RestoreNetworkSettingsSupported {get;}

		/// <summary>
		/// This function is used to restore all network settings to default
		/// </summary>
		void RestoreNetworkSettings();
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// NetworkIdentification settings
	/// </summary> 
	public interface NetworkIdentificationPageElementMapper
	{
		/// <summary> 
		/// This function is used to get the NetworkIdentification settings 
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to Set/Get HostName
		/// </summary>
		string HostName{get;set;}

		/// <summary>
		/// This function is used to Get how hostname has been configured
		/// </summary>
		string HostNameConfigBy{get;}

		/// <summary>
		/// This function is used to Set/Get DomainName
		/// </summary>
		string DomainName{get;set;}

		/// <summary>
		/// This function is used to Get how Domainname has been configured
		/// </summary>
		string DomainNameConfigBy{get;}

		/// <summary>
		/// This function is used to Get IPv4Enabled
		/// </summary>
		bool IPv4Enabled {get;}

		/// <summary>
		/// This function is used to Get IPv6Enabled
		/// </summary>
		bool IPv6Enabled {get;}

		/// <summary>
		/// This function is used to Set/Get IPv6DomainName
		/// </summary>
		string IPv6DomainName{get;set;}

		/// <summary>
		/// This function is used to Get how IPv6DomainName has been configured
		/// </summary>
		string IPv6DomainNameConfigBy{get;}

		/// <summary>
		/// This function is used to Get BonjourEnabled
		/// </summary>
		bool BonjourEnabled {get;}

		/// <summary>
		/// This function is used to Get/Set BonjourServiceName
		/// </summary>
		string BonjourServiceName{get;set;}

		/// <summary>
		/// This function is used to Get BonjourDomainName
		/// </summary>
		string BonjourDomainName{get;}

		/// <summary>
		/// This function is used to Set/Get HostNamePriority
		/// </summary>
		UiElementMapper.UiHostNamePriority HostNamePriority{get;set;}

		/// <summary>
		/// This function is used to Get default HostName
		/// </summary>
		string DefaultHostName{get;}

		/// <summary>
		/// This function is used to Get HostName when BOOTP/DHCPv4 is enabled
		/// </summary>
		string HostNameDHCP_BOOTP{get;}

		/// <summary>
		/// This function is used to Get DomainName when BOOTP/DHCPv4 is enabled
		/// </summary>
		string DomainNameDHCP_BOOTP{get;}

		/// <summary>
		/// This function is used to get HostName when DHCPv6 is enabled
		/// </summary>
		string DHCPv6HostName{get;}

		/// <summary>
		/// This function is used to get DomainName when DHCPv6 is enabled
		/// </summary>
		string DHCPv6DomainName{get;}

		/// <summary>
		/// This function is used to restore default hostname and domain name settings
		/// </summary>
		void RestoreHostDomainNameDefaults();

		/// <summary>
		/// This function is used to get DomainNameSupported
		/// </summary>
		bool DomainNameSupported{get;}

		/// <summary>
		/// This function is used to get Ipv6DomainNameSupported
		/// </summary>
		bool Ipv6DomainNameSupported{get;}

		/// <summary>
		/// This function is used to get HostNameStringLength
		/// </summary>
		int HostNameStringLength { get;}

		/// <summary>
		/// This function is used to get DomainNameStringLength
		/// </summary>
		int DomainNameStringLength { get;}

		/// <summary>
		/// This function is used to get IPv6DomainNameStringLength
		/// </summary>
		int IPv6DomainNameStringLength { get;}

		/// <summary>
		/// This function is used to get BonjourServiceNameStringlength
		/// </summary>
		int BonjourServiceNameStringlength { get;}
	}

	/// <summary> 
	/// This interface has methods to write the config page 
	/// OCV settings and acknowledge inserted cartridges
	/// </summary> 
	public interface OCVPageElementMapper
	{
		/// <summary>
		/// This function is used to get the OCV settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to acknowledge an inserted Black cartridge
		/// </summary>
		void BlackCartridgeInsertAcknowledge();

		/// <summary>
		/// This function is used to acknowledge an inserted Cyan cartridge
		/// </summary>
		void CyanCartridgeInsertAcknowledge();

		/// <summary>
		/// This function is used to acknowledge an inserted Magenta cartridge
		/// </summary>
		void MagentaCartridgeInsertAcknowledge();

		/// <summary>
		/// This function is used to acknowledge an inserted Yellow cartridge
		/// </summary>
		void YellowCartridgeInsertAcknowledge();
	}

	/// <summary> 
	/// This interface has method to get the feature data 
	/// from OrwellData
	/// </summary> 
	public interface OrwellDataElementMapper
	{
		/// <summary>
		/// This function is used to get ProductName
		/// </summary>
		string ProductName{get;}

		/// <summary>
		/// This function is used to get ProductSerialNumber
		/// </summary>
		string ProductSerialNumber{get;}

		/// <summary>
		/// This function is used to get PrinterNumber
		/// </summary>
		string PrinterNumber{get;}

		/// <summary>
		/// This function is used to get PrinterName
		/// </summary>
		string PrinterName{get;}

		/// <summary>
		/// This function is used to get FirmwareVersion
		/// </summary>
		string FirmwareVersion{get;}

		#region -------------- Page Ids ---------------

		/// <summary>
		/// This function is used to check if TotalPagesPrinted is supported
		/// </summary>
		bool TotalPagesPrintedSupported{get;}

		/// <summary>
		/// This function is used to get TotalPagesPrinted
		/// </summary>
		int TotalPagesPrinted{get;}

		/// <summary>
		/// This function is used to get TotalPagesEconomodeSupported
		/// </summary>
		bool TotalPagesEconomodeSupported{get;}

		/// <summary>
		/// This function is used to get TotalPagesEconomode
		/// </summary>
		int TotalPagesEconomode{get;}

		/// <summary>
		/// This function is used to check if TotalColorPagesPrinted is supported
		/// </summary>
		bool TotalColorPagesPrintedSupported{get;}

		/// <summary>
		/// This function is used to get TotalColorPagesPrinted
		/// </summary>
		int TotalColorPagesPrinted{get;}

		/// <summary>
		/// This function is used to check if DuplexPagesPrinted is supported
		/// </summary>
		bool TotalDuplexPagesPrintedSupported{get;}

		/// <summary>
		/// This function is used to get DuplexPagesPrinted
		/// </summary>
		int TotalDuplexPagesPrinted{get;}

		/// <summary>
		/// This function is used to check if TotalMonoCopyPages is supported
		/// </summary>
		bool TotalMonoCopyPagesSupported{get;}

		/// <summary>
		/// This function is used to get TotalMonoCopyPages
		/// </summary>
		int TotalMonoCopyPages{get;}

		/// <summary>
		/// This function is used to check if TotalColorCopyPages is supported
		/// </summary>
		bool TotalColorCopyPagesSupported{get;}

		/// <summary>
		/// This function is used to get TotalColorCopyPages
		/// </summary>
		int TotalColorCopyPages{get;}

		/// <summary>
		/// This function is used to check if TotalMonoCopyPagesADF is supported
		/// </summary>
		bool TotalMonoCopyPagesADFSupported{get;}

		/// <summary>
		/// This function is used to get TotalMonoCopyPagesADF
		/// </summary>
		int TotalMonoCopyPagesADF{get;}

		/// <summary>
		/// This function is used to check if TotalScanADFPagesToHost is supported
		/// </summary>
		bool TotalScanADFPagesToHostSupported{get;}

		/// <summary>
		/// This function is used to get TotalScanADFPagesToHost
		/// </summary>
		int TotalScanADFPagesToHost{get;}

		/// <summary>
		/// This function is used to check if TotalScanFlatbedPagesToHost is supported
		/// </summary>
		bool TotalScanFlatbedPagesToHostSupported{get;}

		/// <summary>
		/// This function is used to get TotalScanFlatbedPagesToHost
		/// </summary>
		int TotalScanFlatbedPagesToHost{get;}

		/// <summary>
		/// This function is used to check if TotalFaxRecPrintedPages is supported
		/// </summary>
		bool TotalFaxRecPrintedPagesSupported{get;}

		/// <summary>
		/// This function is used to get TotalFaxRecPrintedPages
		/// </summary>
		int TotalFaxRecPrintedPages{get;}

		/// <summary>
		/// This function is used to check if PhotoColorPages is supported
		/// </summary>
		bool PhotoColorPagesSupported{get;}

		/// <summary>
		/// This function is used to get PhotoColorPages
		/// </summary>
		int PhotoColorPages{get;}

		/// <summary>
		/// This function is used to check if PhotoMonoPages is supported
		/// </summary>
		bool PhotoMonoPagesSupported{get;}

		/// <summary>
		/// This function is used to get PhotoMonoPages
		/// </summary>
		int PhotoMonoPages{get;}

		/// <summary>
		/// This function is used to check if PhotoMemCardCount is supported
		/// </summary>
		bool PhotoMemCardCountSupported{get;}

		/// <summary>
		/// This function is used to get PhotoMemCardCount
		/// </summary>
		int PhotoMemCardCount{get;}

		/// <summary>
		/// This function is used to check if PictBridgePrinted is supported
		/// </summary>
		bool PictBridgePrintedSupported{get;}

		/// <summary>
		/// This function is used to get PictBridgePrinted
		/// </summary>
		int PictBridgePrinted{get;}

		/// <summary>
		/// This function is used to get NumELErrorEvt
		/// </summary>
		int NumELErrorEvt{get;}

		/// <summary>
		/// This function is used to get NumELMissingEvt
		/// </summary>
		int NumELMissingEvt{get;}

		/// <summary>
		/// This function is used to get NumNonHPConsEvt
		/// </summary>
		int NumNonHPConsEvt{get;}

		/// <summary>
		/// This function is used to get NumClonedConsEvt
		/// </summary>
		int NumClonedConsEvt{get;}

		/// <summary>
		/// This function is used to get NumUnauthorCons
		/// </summary>
		int NumUnauthorCons{get;}

		/// <summary>
		/// This function is used to get NumPaperJamEvt
		/// </summary>
		int NumPaperJamEvt{get;}

		/// <summary>
		/// This function is used to get NumMemOutEvt
		/// </summary>
		int NumMemOutEvt{get;}

		/// <summary>
		/// This function is used to get NumPagePuntEvt
		/// </summary>
		int NumPagePuntEvt{get;}

		/// <summary>
		/// This function is used to get NumBeamMalfEvt
		/// </summary>
		int NumBeamMalfEvt{get;}

		/// <summary>
		/// This function is used to get NumUnexpectSizeEvt
		/// </summary>
		int NumUnexpectSizeEvt{get;}

		/// <summary>
		/// This function is used to get NumFuserErrorsEvt
		/// </summary>
		int NumFuserErrorsEvt{get;}

		/// <summary>
		/// This function is used to get NumBeamLaserEvt
		/// </summary>
		int NumBeamLaserEvt{get;}

		/// <summary>
		/// This function is used to get NumScannerErrorEvt
		/// </summary>
		int NumScannerErrorEvt{get;}

		/// <summary>
		/// This function is used to get NumDensSens54
		/// </summary>
		int NumDensSens54{get;}

		/// <summary>
		/// This function is used to get NumTopSensEvt
		/// </summary>
		int NumTopSensEvt{get;}

		/// <summary>
		/// This function is used to get NumEngOrDCEvt
		/// </summary>
		int NumEngOrDCEvt{get;}

		/// <summary>
		/// This function is used to get NumFanMotorEvt
		/// </summary>
		int NumFanMotorEvt{get;}

		/// <summary>
		/// This function is used to get NumMotorOrClutchEvt
		/// </summary>
		int NumMotorOrClutchEvt{get;}

		/// <summary>
		/// This function is used to get NumService79Evt
		/// </summary>
		int NumService79Evt{get;}

		/// <summary>
		/// This function is used to get NumFaxErrorsEvt
		/// </summary>
		int NumFaxErrorsEvt{get;}
		#endregion

		#region ------------------ Phase 1 --------------------------
		/// <summary>
		/// This function is used to get Cyan cartridge serial no
		/// </summary>
		string C_SerNum{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge serial no
		/// </summary>
		string M_SerNum{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge serial no
		/// </summary>
		string Y_SerNum{get;}

		/// <summary>
		/// This function is used to get Black cartridge serial no
		/// </summary>
		string K_SerNum{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Part Number
		/// </summary>
		string C_PartNum{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Part Number
		/// </summary>
		string M_PartNum{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Part Number
		/// </summary>
		string Y_PartNum{get;}

		/// <summary>
		/// This function is used to get Black cartridge Part Number
		/// </summary>
		string K_PartNum{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Installed date
		/// </summary>
		string C_InstallDate{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Installed date
		/// </summary>
		string M_InstallDate{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Installed date
		/// </summary>
		string Y_InstallDate{get;}

		/// <summary>
		/// This function is used to get Black cartridge Installed date
		/// </summary>
		string K_InstallDate{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Last used date
		/// </summary>
		string C_LastUsedDate{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Last used date
		/// </summary>
		string M_LastUsedDate{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Last used date
		/// </summary>
		string Y_LastUsedDate{get;}

		/// <summary>
		/// This function is used to get Black cartridge Last used date
		/// </summary>
		string K_LastUsedDate{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Manufactured date
		/// </summary>
		string C_ManufDate{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Manufactured date
		/// </summary>
		string M_ManufDate{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Manufactured date
		/// </summary>
		string Y_ManufDate{get;}

		/// <summary>
		/// This function is used to get Black cartridge Manufactured date
		/// </summary>
		string K_ManufDate{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Total capacity
		/// </summary>
		int C_TotalCapacity{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Total capacity
		/// </summary>
		int M_TotalCapacity{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Total capacity
		/// </summary>
		int Y_TotalCapacity{get;}

		/// <summary>
		/// This function is used to get Black cartridge Total capacity
		/// </summary>
		int K_TotalCapacity{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Total capacity units
		/// </summary>
		string C_TotalCapacityUnits{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Total capacity units
		/// </summary>
		string M_TotalCapacityUnits{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Total capacity units
		/// </summary>
		string Y_TotalCapacityUnits{get;}

		/// <summary>
		/// This function is used to get Black cartridge Total capacity units
		/// </summary>
		string K_TotalCapacityUnits{get;}

		/// <summary>
		/// This function is used to get Cyan cartridge Supplies status
		/// </summary>
		string C_SuppliesStatus{get;}

		/// <summary>
		/// This function is used to get Magenta cartridge Supplies status
		/// </summary>
		string M_SuppliesStatus{get;}

		/// <summary>
		/// This function is used to get Yellow cartridge Supplies status
		/// </summary>
		string Y_SuppliesStatus{get;}

		/// <summary>
		/// This function is used to get Black cartridge Supplies status
		/// </summary>
		string K_SuppliesStatus{get;}

		/// <summary>
		/// This function is used to get Cyan page count
		/// </summary>
		int C_PageCount {get;}

		/// <summary>
		/// This function is used to get Magenta page count
		/// </summary>
		int M_PageCount {get;}

		/// <summary>
		/// This function is used to get Yellow page count
		/// </summary>
		int Y_PageCount {get;}

		/// <summary>
		/// This function is used to get Black page count
		/// </summary>
		int K_PageCount {get;}

		/// <summary>
		/// This function is used to get Cyan avg coverage
		/// </summary>
		string C_AvgCoverage {get;}

		/// <summary>
		/// This function is used to get Magenta avg coverage
		/// </summary>
		string M_AvgCoverage {get;}

		/// <summary>
		/// This function is used to get Yellow avg coverage
		/// </summary>
		string Y_AvgCoverage {get;}

		/// <summary>
		/// This function is used to get Black avg coverage
		/// </summary>
		string K_AvgCoverage {get;}

		/// <summary>
		/// This function is used to get Cyan Remaining
		/// </summary>
		string C_Remaining {get;}

		/// <summary>
		/// This function is used to get Magenta Remaining
		/// </summary>
		string M_Remaining {get;}

		/// <summary>
		/// This function is used to get Yellow Remaining
		/// </summary>
		string Y_Remaining {get;}

		/// <summary>
		/// This function is used to get Black Remaining
		/// </summary>
		string K_Remaining {get;}

		/// <summary>
		/// This function is used to get Remaining for drum cartridges
		/// </summary>
		string DrumRemaining {get;}

		/// <summary>
		/// This function is used to get K_GreaterThanEightToTwelvePercentSaturatedImpressions
		/// </summary>
		int K_GreaterThanEightToTwelvePercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get C_GreaterThanEightToTwelvePercentSaturatedImpressions
		/// </summary>
		int C_GreaterThanEightToTwelvePercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get M_GreaterThanEightToTwelvePercentSaturatedImpressions
		/// </summary>
		int M_GreaterThanEightToTwelvePercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get Y_GreaterThanEightToTwelvePercentSaturatedImpressions
		/// </summary>
		int Y_GreaterThanEightToTwelvePercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get K_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
		/// </summary>
		int K_GreaterThanTwelveToOneHundredPercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get C_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
		/// </summary>
		int C_GreaterThanTwelveToOneHundredPercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get M_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
		/// </summary>
		int M_GreaterThanTwelveToOneHundredPercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get Y_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
		/// </summary>
		int Y_GreaterThanTwelveToOneHundredPercentSaturatedImpressions{get;}

		/// <summary>
		/// This function is used to get K_ConsumableLifeStateClone
		/// </summary>
		int K_ConsumableLifeStateClone{get;}

		/// <summary>
		/// This function is used to get C_ConsumableLifeStateClone
		/// </summary>
		int C_ConsumableLifeStateClone{get;}

		/// <summary>
		/// This function is used to get M_ConsumableLifeStateClone
		/// </summary>
		int M_ConsumableLifeStateClone{get;}

		/// <summary>
		/// This function is used to get Y_ConsumableLifeStateClone
		/// </summary>
		int Y_ConsumableLifeStateClone{get;}

		/// <summary>
		/// This function is used to get K_ConsumableLifeStateUsedMoved
		/// </summary>
		int K_ConsumableLifeStateUsedMoved{get;}

		/// <summary>
		/// This function is used to get C_ConsumableLifeStateUsedMoved
		/// </summary>
		int C_ConsumableLifeStateUsedMoved{get;}

		/// <summary>
		/// This function is used to get M_ConsumableLifeStateUsedMoved
		/// </summary>
		int M_ConsumableLifeStateUsedMoved{get;}

		/// <summary>
		/// This function is used to get Y_ConsumableLifeStateUsedMoved
		/// </summary>
		int Y_ConsumableLifeStateUsedMoved{get;}


		#endregion
	}

	/// <summary> 
	/// This interface has method to write the xml of the config page PCL5 printer settings 
	///  </summary> 
	public interface PCL5PageElementMapper
	{
		/// <summary>
		/// This function is used to get PCL5 printer settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to set or get FontNumber
		/// </summary>
		int FontNumber {get; set;}

		/// <summary>
		/// This function is used to set or get LineTermination
		/// </summary>
		bool LineTermination {get; set;}

		/// <summary>
		/// This function will tell whether LineTermination is supported or not
		/// </summary>
		bool LineTerminationSupported {get;}

		/// <summary>
		/// This function is used to set or get FontPitch
		/// </summary>
		string FontPitch {get; set;}

		/// <summary>
		/// This function is used to set or get FontPointSize
		/// </summary>
		string FontPointSize {get; set;}

		/// <summary>
		/// This function is used to get the FontNumberRange
		/// </summary>
		System.Collections.Hashtable FontNumberRange {get;}

		/// <summary>
		/// This function is used to get the FontPitchRange
		/// </summary>
		System.Collections.Hashtable FontPitchRange {get;}

		/// <summary>
		/// This function is used to get the FontPointSizeRange
		/// </summary>
		System.Collections.Hashtable FontPointSizeRange {get;}

		/// <summary>
		/// This function is used to set or get SymbolSet
		/// </summary>
		string SymbolSet {get; set;}

		/// <summary>
		/// This function is used to set or get FormLines
		/// </summary>
		string FormLines {get; set;}

		/// <summary>
		/// This function is used to get the FormLinesRange
		/// </summary>
		System.Collections.Hashtable FormLinesRange {get;}

		/// <summary>
		/// This function is used to get SymbolSetList
		/// </summary>
		System.Collections.ArrayList SymbolSetList {get;}
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// Paper Handling settings
	/// </summary> 
	public interface PaperHandlingPageElementMapper
	{
		/// <summary>
		/// This function is used to get Paper Handling settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to get the supported trays
		/// </summary>
		System.Collections.Hashtable SupportedTrays {get;}

		/// <summary>
		/// This function is used to get/set DefaultPaperSize
		/// </summary>
		string DefaultPaperSize {get;set;}

		/// <summary>
		/// This function is used to get Default Paper Size-Paper Size List
		/// </summary>
		System.Collections.ArrayList DefaultPaperSizeList {get;}

		/// <summary>
		/// This function used to get/set DefaultPaperType
		/// </summary>
		string DefaultPaperType {get;set;}

		/// <summary>
		/// This function is used to get Default Paper Size-Paper Type List
		/// </summary>
		System.Collections.ArrayList DefaultPaperTypeList {get;}

		/// <summary>
		/// This function used to get ManualFeedSupported
		/// </summary>
		bool ManualFeedSupported {get;}

		/// <summary>
		/// This function is used to get/set ManualFeed
		/// </summary>
		bool ManualFeed {get;set;}

		/// <summary>
		/// This function used to get DuplexSupported
		/// </summary>
		bool DuplexSupported {get;}

		/// <summary>
		/// This function is used to get/set Duplex
		/// </summary>
		bool Duplex {get;set;}

		/// <summary>
		/// This function used to get/set DuplexBind
		/// </summary>
		string DuplexBind {get;set;}

		/// <summary>
		/// This function is used to get Duplex Bind List
		/// </summary>
		System.Collections.ArrayList DuplexBindList {get;}

		/// <summary>
		/// This function is used to get the Tray size for particular Tray ID
		/// </summary>
		string GetSourceTraySize(string trayID);

		/// <summary>
		/// This function is used to Set the Tray Size for particular Tray ID
		/// </summary>
		void SetSourceTraySize(string traySize, string trayID);
		
		/// <summary>
		/// This function is used to get TraySizeList
		/// </summary>
		System.Collections.ArrayList GetSourceTraySizeList(string trayID);

		/// <summary>
		/// This function is used to get the Tray Type for particular Tray ID
		/// </summary>
		string GetSourceTrayType(string trayID);

		/// <summary>
		/// This function is used to Set the Tray Type for particular Tray ID
		/// </summary>
		void SetSourceTrayType(string trayType, string trayID);

		/// <summary>
		/// This function is used to get TrayTypeList
		/// </summary>
		System.Collections.ArrayList GetSourceTrayTypeList(string trayID);

		/// <summary>
		/// This function used to get/set paperOutTime
		/// </summary>
		int PaperOutTime {get;set;}

		/// <summary>
		/// This function is used to get PaperOutTimeRange
		/// </summary>
		System.Collections.Hashtable PaperOutTimeRange {get;}

		/// <summary>
		/// This function used to get/set PaperOutAction
		/// </summary>
		string PaperOutAction {get;set;}

		/// <summary>
		/// This function is used to get Paper Out Action List
		/// </summary>
		System.Collections.ArrayList PaperOutActionList {get;}

		/// <summary>
		/// This function used to get CleaningPageSupported
		/// </summary>
		bool CleaningPageSupported {get;}

		/// <summary>
		/// This function is used to print cleaning paper
		/// </summary>
		void PrintCleaningPage();
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// Print Mode settings
	/// </summary> 
	public interface PaperTypesPageElementMapper
	{
		/// <summary>
		/// This function is used to get Print Modes settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// Paper Type setting for Plain
		/// </summary>
		string PlainMediaType {get;set;}

		/// <summary>
		/// Paper Type setting for Light
		/// </summary>
		string LightMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Heavy
		/// </summary>
		string HeavyMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Cardstock
		/// </summary>
		string CardStockMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Colored
		/// </summary>
		string ColoredMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Bond
		/// </summary>
		string BondMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Letterhead
		/// </summary>
		string LetterheadMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Prepunched
		/// </summary>
		string PrepunchedMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Preprinted
		/// </summary>
		string PreprintedMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Recycled
		/// </summary>
		string RecycledMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Labels
		/// </summary>
		string LabelsMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Envelope
		/// </summary>
		string EnvelopeMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Rough
		/// </summary>
		string RoughMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Transparency
		/// </summary>
		string TransparencyMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for Intermediate
		/// </summary>
		string IntermediateMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for HeavyRough
		/// </summary>
		string HeavyRoughMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for ExtraHeavy
		/// </summary>
		string ExtraHeavyMediaType {get;set;}
		
		/// <summary>
		/// Paper Type setting for MidWeight
		/// </summary>
		string MidWeightMediaType {get;set;}
		
		/// <summary>
		/// Paper Type Setting for Plain
		/// </summary>
		System.Collections.ArrayList PlainMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type Setting for Light
		/// </summary>
		System.Collections.ArrayList LightMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type Setting for Heavy
		/// </summary>
		System.Collections.ArrayList HeavyMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Cardstock
		/// </summary>
		System.Collections.ArrayList CardStockMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Colored
		/// </summary>
		System.Collections.ArrayList ColoredMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Bond
		/// </summary>
		System.Collections.ArrayList BondMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type Setting for Letterhead
		/// </summary>
		System.Collections.ArrayList LetterheadMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type Setting for Prepunched
		/// </summary>
		System.Collections.ArrayList PrepunchedMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type Setting for Preprinted
		/// </summary>
		System.Collections.ArrayList PreprintedMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Recycled
		/// </summary>
		System.Collections.ArrayList RecycledMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Labels
		/// </summary>
		System.Collections.ArrayList LabelsMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Envelope
		/// </summary>
		System.Collections.ArrayList EnvelopeMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type Setting for Rough
		/// </summary>
		System.Collections.ArrayList RoughMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for Transparency
		/// </summary>
		System.Collections.ArrayList TransparencyMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type setting for Intermediate
		/// </summary>
		System.Collections.ArrayList IntermediateMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for HeavyRough
		/// </summary>
		System.Collections.ArrayList HeavyRoughMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// Paper Type Setting for ExtraHeavy
		/// </summary>
		System.Collections.ArrayList ExtraHeavyMediaTypeList 
		{
		    get;
		}

		/// <summary>
		/// Paper Type setting for MidWeight
		/// </summary>
		System.Collections.ArrayList MidWeightMediaTypeList 
		{
		    get;
		}
		
		/// <summary>
		/// This function is used to reset paper type settings back to defaults
		/// </summary>
		void RestorePrintModes();
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// Password settings
	/// </summary> 
	public interface PasswordPageElementMapper
	{
		/// <summary>
		/// This function is used to get PasswordPage settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function used to get/set Password
		/// </summary>
		string Password {get;set;}

		/// <summary>
		/// This function is used to get ProductSerialNumber
		/// </summary>
		string ProductSerialNumber{get;}
	}

	/// <summary>
	/// This interface has method to get the postscript config page parameters	    
	/// </summary> 
	public interface PostscriptPageElementMapper
	{
		/// <summary>
		/// This function is used to write the xml of the postscript config page.
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to set or get PS_PrintError
		/// </summary>
		bool PS_PrintError {get; set;}

		/// <summary>
		/// This function will tell whether PS_PrintError is supported or not
		/// </summary>
		bool PS_PrintErrorSupported {get;}
	}

	/// <summary> 
	/// This interface has method to write the xml of the config page Print Density settings
	/// </summary> 
	public interface PrintDensityPageElementMapper
	{
		/// <summary>
		/// This function is used to get Print Density 
		/// from the given config page and forms the corresponding xml document
		/// </summary>
		void WriteSettings(XmlObjectManager.SetType setMethod);
		
		/// <summary>
		/// This function is used to get or set Black Highlight
		/// </summary>
		string BlackHighlightDensity {get; set;}

		/// <summary>
		/// This function is used to get or set Black Midtone
		/// </summary>
		string BlackMidtoneDensity {get; set;}

		/// <summary>
		/// This function is used to get or set Black Shadow
		/// </summary>
		string BlackShadowDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Black Contrast
		/// </summary>
		string BlackContrast {get; set;}
		
		/// <summary>
		/// This function is used to get or set Magenta Highlight
		/// </summary>
		string MagentaHighlightDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Magenta Midtone
		/// </summary>
		string MagentaMidtoneDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Magenta Shadow
		/// </summary>
		string MagentaShadowDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Magenta Contrast
		/// </summary>
		string MagentaContrast {get; set;}
		
		/// <summary>
		/// This function is used to get or set Cyan Highlight
		/// </summary>
		string CyanHighlightDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Cyan Midtone
		/// </summary>
		string CyanMidtoneDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Cyan Shadow
		/// </summary>
		string CyanShadowDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Cyan Contrast
		/// </summary>
		string CyanContrast {get; set;}
		
		/// <summary>
		/// This function is used to get or set Yellow Highlight
		/// </summary>
		string YellowHighlightDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Yellow Midtone
		/// </summary>
		string YellowMidtoneDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Yellow Shadow
		/// </summary>
		string YellowShadowDensity {get; set;}
		
		/// <summary>
		/// This function is used to get or set Yellow Contrast
		/// </summary>
		string YellowContrast {get; set;}

		/// <summary>
		/// This function is used to reset density settings back to defaults
		/// </summary>
		void RestoreDensityDefaults();
		
		/// <summary>
		/// This function is used to get Cyan Contrast Settings
		/// </summary>
		System.Collections.ArrayList CyanContrastList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Magenta Contrast Settings
		/// </summary>
		System.Collections.ArrayList MagentaContrastList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Yellow Contrast Settings
		/// </summary>
		System.Collections.ArrayList YellowContrastList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Black Contrast Settings
		/// </summary>
		System.Collections.ArrayList BlackContrastList 
		{
		    get;
		}
		
		/// <summary>
		/// This function is used to get Cyan Highlight Settings
		/// </summary>
		System.Collections.ArrayList CyanHighlightDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Magenta Highlight Settings
		/// </summary>
		System.Collections.ArrayList MagentaHighlightDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Yellow Highlight Settings
		/// </summary>
		System.Collections.ArrayList YellowHighlightDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Black Highlight Settings
		/// </summary>
		System.Collections.ArrayList BlackHighlightDensityList 
		{
		    get;
		}
		
		/// <summary>
		/// This function is used to get Cyan Midtone Settings
		/// </summary>
		System.Collections.ArrayList CyanMidtoneDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Magenta Midtone Settings
		/// </summary>
		System.Collections.ArrayList MagentaMidtoneDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Yellow Midtone Settings
		/// </summary>
		System.Collections.ArrayList YellowMidtoneDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Black Midtone Settings
		/// </summary>
		System.Collections.ArrayList BlackMidtoneDensityList 
		{
		    get;
		}
		
		/// <summary>
		/// This function is used to get Cyan Shadow Settings
		/// </summary>
		System.Collections.ArrayList CyanShadowDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Magenta Shadow Settings
		/// </summary>
		System.Collections.ArrayList MagentaShadowDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Yellow Shadow Settings
		/// </summary>
		System.Collections.ArrayList YellowShadowDensityList 
		{
		    get;
		}

		/// <summary>
		/// This function is used to get Black Shadow Settings
		/// </summary>
		System.Collections.ArrayList BlackShadowDensityList 
		{
		    get;
		}

	}

	/// <summary>
	/// This interface has method to get the feature data 
	/// from Print Information Pages
	/// </summary> 
	public interface PrintInfoPagesPageElementMapper
	{
		/// <summary>
		/// This function us used to return ConfigPageReportSupported
		/// </summary>
		bool ConfigPageReportSupported {get;}

		/// <summary>
		/// This function is used to Print Config Page 
		/// </summary>
		void PrintConfigPageReport();
	
		/// <summary>
		/// This function us used to return DemoPageReportSupported
		/// </summary>
		bool DemoPageReportSupported {get;}

		/// <summary>
		/// This function is used to Print Demo Page 
		/// </summary>
		void PrintDemoPageReport();

		/// <summary>
		/// This function us used to return PCLFontReportSupported
		/// </summary>
		bool PCLFontReportSupported {get;}

		/// <summary>
		/// This function is used to Print PCL Font Page 
		/// </summary>
		void PrintPCLFontReport();

		/// <summary>
		/// This function us used to return PclXLFontReportSupported
		/// </summary>
		bool PclXLFontReportSupported {get;}

		/// <summary>
		/// This function is used to Print PclXL Font Page 
		/// </summary>
		void PrintPclXLFontReport();

		/// <summary>
		/// This function us used to return PSFontReportSupported
		/// </summary>
		bool PSFontReportSupported {get;}

		/// <summary>
		/// This function is used to Print PS Font Page 
		/// </summary>
		void PrintPSFontReport();
		
		/// <summary>
		/// This function us used to return SuppliesStatusReportSupported
		/// </summary>
		bool SuppliesStatusReportSupported {get;}

		/// <summary>
		/// This function is used to Print Supplies Status Page 
		/// </summary>
		void PrintSuppliesStatusReport();
		
		/// <summary>
		/// This function us used to return MenuStructureSupported
		/// </summary>
		bool MenuStructureReportSupported {get;}

		/// <summary>
		/// This function is used to Print Menu Structure Page 
		/// </summary>
		void PrintMenuStructureReport();
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// Print Quality settings
	/// </summary> 
	public interface PrintQualityPageElementMapper
	{
		/// <summary>
		/// This function is used to get Print Quality settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to check if ProductSupports Color Printing
		/// </summary>
		bool IsColorPrintingProduct {get;}

		/// <summary>
		/// This function is used to start a calibration now
		/// </summary>
		void CalibrateNow();

		/// <summary>
		/// This function used to check if product supports change of Resolution
		/// </summary>
		bool ResolutionSupported {get;}

		/// <summary>
		/// This function used to get/set Resolution
		/// </summary>
		string Resolution {get;set;}

		/// <summary>
		/// This function used to get/set RET
		/// </summary>
		bool Ret {get;set;}

		/// <summary>
		/// This function used to get RetSupported
		/// </summary>
		bool RetSupported {get;}

		/// <summary>
		/// This function used to get/set EconomodeEnabled
		/// </summary>
		bool EconomodeEnabled {get;set;}

		/// <summary>
		/// This function used to get EconomodeSupported
		/// </summary>
		bool EconomodeSupported {get;}

		/// <summary>
		/// This function used to get/set BlackPrintDensity
		/// </summary>
		string BlackPrintDensity {get;set;}

		/// <summary>
		/// This function used to get BlackPrintDensitySupported
		/// </summary>
		bool BlackPrintDensitySupported {get;}

		/// <summary>
		/// This function is used to get whether calibration is supported or not
		/// </summary>
		bool CalibrationSupported {get;}

		/// <summary>
		/// This function used to get/set the power on calibration setting
		/// </summary>
		string CalibratePowerOn {get;set;}

		/// <summary>
		/// This function used to get whether Calibration - Timer settings is supported
		/// </summary>
		bool CalibrationTimerSupported {get;}

		/// <summary>
		/// This function used to get/set Calibration - Timed Interval
		/// </summary>
		string CalibrateTimer {get;set;}
		
		/// <summary>
		/// This function used to get whether Calibration - Calibrate Mode setting is supported
		/// </summary>
		bool CalibrateModeSupported {get;}
		
		/// <summary>
		/// This function used to get/set Calibration - Calibrate Mode
		/// </summary>
		string CalibrateMode {get;set;}

		/// <summary>
		/// This function is used to get ResolutionList
		/// </summary>
		System.Collections.ArrayList ResolutionList {get;}

		/// <summary>
		/// This function is used to get Time duration list
		/// </summary>
		System.Collections.ArrayList CalibrateTimerList {get;}

		/// <summary>
		/// This function is used to get Calibration Power On settings Available List
		/// </summary>
		System.Collections.ArrayList CalibratePowerOnList {get;}

		/// <summary>
		/// This function is used to get Calibrate Modes
		/// </summary>
		System.Collections.ArrayList CalibrateModeList {get;}

		/// <summary>
		/// This function is used to get black print densities
		/// </summary>
		System.Collections.ArrayList BlackPrintDensityList {get;}
	}

	/// <summary> 
	/// This interface has method to get the config page Printing settings
	/// </summary> 
	public interface PrintingPageElementMapper
	{
		/// <summary>
		/// This function is used to get Printing settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to set or get Printing - Copies
		/// </summary>
		int Copies {get; set;}

		/// <summary>
		///  This function is used to get Printing-Copies range supported
		/// </summary>
		System.Collections.Hashtable PrintingCopiesRange {get;}

		/// <summary>
		/// This function is used to set or get Wide A4
		/// </summary>
		bool WideA4 {get; set;}

		/// <summary>
		/// This function is used to check whether Wide A4 is supported
		/// </summary>
		bool WideA4Supported {get;}

		/// <summary>
		/// This function is used to set or get Courier
		/// </summary>
		string Courier {get; set;}

		/// <summary>
		/// This function is used to get Printing-Courier List
		/// </summary>
		System.Collections.ArrayList CourierList {get;}

		/// <summary>
		/// This function is used to set or get Orientation
		/// </summary>
		string Orientation {get; set;}

		/// <summary>
		/// This function is used to get Printing-Orientation List
		/// </summary>
		System.Collections.ArrayList OrientationList {get;}
	}

	/// <summary> 
	/// This interface has method to get the config page SNMP settings
	/// </summary> 
	public interface SNMPPageElementMapper
	{
		/// <summary>
		/// This function is used to get SNMP settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to get SNMP Access Option
		/// </summary>
		UiElementMapper.UiAccessOption SNMPAccessOption {get;set;}

		/// <summary>
		/// This function is used to check whether SNMP is supported or not
		/// </summary>
		bool SNMPSupported {get;}

		/// <summary>
		/// This function is used to check whether SNMPDefaultGetPublic is supported or not
		/// </summary>
		bool SNMPDefaultGetPublicSupported {get;}

		/// <summary>
		/// This function is used to get or set whether SNMP Default GET Public 
		/// should be enabled or not
		/// </summary>
		bool SNMPDefaultGetPublic {get;set;}

		/// <summary>
		/// This function used to get/set SNMP SetCommunityName
		/// </summary>
		string SNMPSetCommunityName {get;set;}

		/// <summary>
		/// This function used to get/set SNMP GetCommunityName
		/// </summary>
		string SNMPGetCommunityName {get;set;}

		/// <summary>
		/// This function is used to get SNMPSetCommunityNameStringLength
		/// </summary>
		int SNMPSetCommunityNameStringLength {get;}

		/// <summary>
		/// This function is used to get SNMPGetCommunityNameStringLength
		/// </summary>
		int SNMPGetCommunityNameStringLength {get;}
	}

	/// <summary> 
	/// This interface has method to get the config page Supplies Status settings
	/// </summary> 
	public interface SuppliesStatusPageElementMapper
	{
		/// <summary>
		/// This function is used to get the consumable labels which has supply status filled up
		/// </summary>
		UiElementMapper.UiConsumableLabelCodes[] getSupportedConsumableLabelCodes();

		/// <summary>
		/// This function is used to get the consumable data for the given id
		/// </summary>
		SuppliesStatusData getConsumableData(UiElementMapper.UiConsumableLabelCodes consumableCode);
	}

	/// <summary> 
	/// This interface has method to get check whether a button/Element is supported 
	/// </summary> 
	public interface SupportedFeaturesElementMapper
	{
		/// <summary>
		/// This function is used to get IsFaxSupported
		/// </summary>
		bool IsFaxSupported{get;}

		/// <summary>
		/// This function is used to check if IsReceiveFaxToPcSupported is supported
		/// </summary>
		bool IsReceiveFaxToPcSupported{get;}

		/// <summary>
		/// This function is used to get IsScanSupported
		/// </summary>
		bool IsScanSupported{get;}

		/// <summary>
		/// This function is used to get IsColorPrintingSupported
		/// </summary>
		bool IsColorPrintingSupported{get;}

		bool IsNetworkSupported{get;}

		bool IsPhotoCardSupported{get;}

		bool IsPictBridgeSupported{get;}

		bool IsDuplexSupported{get;}
	}

	/// <summary> 
	/// This interface has method to get the config page 
	/// System Setup settings
	/// </summary> 
	public interface SystemSetupPageElementMapper
	{
		/// <summary> 
		/// This function is used to get the SystemSetup settings 
		/// from the given config page and forms the corresponding xml document
		/// </summary> 
		void WriteSettings(XmlObjectManager.SetType setMethod);

		/// <summary>
		/// This function is used to get/set Jam Recovery
		/// </summary>
		string JamRecovery {get;set;}

		/// <summary>
		/// This function is used to get Jam Recovery List
		/// </summary>
		System.Collections.ArrayList JamRecoveryList {get;}

		/// <summary>
		/// This function is used to get AutoContinueSupported
		/// </summary>
		bool AutoContinueSupported {get;}

		/// <summary>
		/// This function is used to get/set AutoContinueEnabled
		/// </summary>
		bool AutoContinueEnabled {get;set;}

		/// <summary>
		/// This function is used to get ConnectionTimeoutSupported
		/// </summary>
		bool ConnectionTimeoutSupported {get;}

		/// <summary>
		/// This function is used to get/set ConnectionTimeout
		/// </summary>
		int ConnectionTimeout {get;set;}

		/// <summary>
		/// This function is used to get ConnectionTimeoutRange
		/// </summary>
		System.Collections.Hashtable ConnectionTimeoutRange {get;}

		/// <summary>
		/// This function is used to get FastFirstPageOutSupported
		/// </summary>
		bool FastFirstPageOutSupported {get;}

		/// <summary>
		/// This function is used to get/set FastFirstPageOut
		/// </summary>
		bool FastFirstPageOut {get;set;}

		/// <summary>
		/// This function is used to get/set SleepDelay
		/// </summary>
		string SleepDelay {get;set;}

		/// <summary>
		/// This function is used to get SleepDelayList
		/// </summary>
		System.Collections.ArrayList SleepDelayList {get;}
		
		/// <summary>
		/// This function is used to get/set AutoOffDelay
		/// </summary>
		string AutoOffDelay {get;set;}

		/// <summary>
		/// This function is used to get AutoOffDelayList
		/// </summary>
		System.Collections.ArrayList AutoOffDelayList {get;}

		/// <summary>
		/// This function is used to get CartridgeLowThresholdSupported
		/// </summary>
		bool CartridgeLowThresholdSupported {get;}

		/// <summary>
		/// This function is used to get/set CartridgeLowThreshold
		/// </summary>
		string CartridgeLowThreshold {get;set;}

		/// <summary>
		/// This function is used to get CartridgeLowThresholdRange
		/// </summary>
		System.Collections.Hashtable CartridgeLowThresholdRange {get;}

		/// <summary>
		/// This function is used to get/set Black CartridgeLowThreshold
		/// </summary>
		string BlackCartridgeLowThreshold {get;set;}

		/// <summary>
		/// This function is used to get Black CartridgeLowThresholdRange
		/// </summary>
		System.Collections.Hashtable BlackCartridgeLowThresholdRange {get;}

		/// <summary>
		/// This function is used to get/set Cyan CartridgeLowThreshold
		/// </summary>
		string CyanCartridgeLowThreshold {get;set;}

		/// <summary>
		/// This function is used to get Cyan CartridgeLowThresholdRange
		/// </summary>
		System.Collections.Hashtable CyanCartridgeLowThresholdRange {get;}

		/// <summary>
		/// This function is used to get/set Magenta CartridgeLowThreshold
		/// </summary>
		string MagentaCartridgeLowThreshold {get;set;}

		/// <summary>
		/// This function is used to get Magenta CartridgeLowThresholdRange
		/// </summary>
		System.Collections.Hashtable MagentaCartridgeLowThresholdRange {get;}

		/// <summary>
		/// This function is used to get/set Yellow CartridgeLowThreshold
		/// </summary>
		string YellowCartridgeLowThreshold {get;set;}

		/// <summary>
		/// This function is used to get Yellow CartridgeLowThresholdRange
		/// </summary>
		System.Collections.Hashtable YellowCartridgeLowThresholdRange {get;}

		/// <summary>
		/// This function is used to get/set DrumLowThreshold
		/// </summary>
		string DrumLowThreshold {get;set;}

		/// <summary>
		/// This function is used to get DrumLowThresholdRange
		/// </summary>
		System.Collections.Hashtable DrumLowThresholdRange {get;}
		
		/// <summary>
		/// This function is used to get QuietPrintingModeSupported
		/// </summary>
		bool QuietPrintingModeSupported {get;}

		/// <summary>
		/// This function is used to get/set QuietPrintingMode
		/// </summary>
		bool QuietPrintingModeEnabled {get;set;}

		/// <summary>
		/// This function is used to FaxFunctionalitySupported (Visibility)
		/// </summary>
		bool FaxFunctionalitySupported {get;}

		/// <summary>
		/// This function is used to FaxFunctionalityEnabled (Enabled/Disabled)
		/// </summary>
		bool FaxFunctionalityEnabled {get;}

		/// <summary>
		/// This function is used to ScanFunctionalitySupported (Visibility)
		/// </summary>
		bool ScanFunctionalitySupported {get;}

		/// <summary>
		/// This function is used to ScanFunctionalityEnabled (Enabled/Disabled)
		/// </summary>
		bool ScanFunctionalityEnabled {get;}
	}

}


namespace Com.HP.HPXML.Mapper
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum UiElementMapperClassDataModel {
        
        /// <remarks/>
        LEDM,
        
        /// <remarks/>
        PLSXML,
        
        /// <remarks/>
        PML,
        Hpxml,
    }
}
