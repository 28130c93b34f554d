/*
 * Covers the page mappers that other code does not fetch by name, grouped by the printer documents
 * they read and write. Each test follows the same pattern: read a mapper and check values from the
 * simulated printer, then fetch settable mappers and assign a few properties before calling
 * WriteSettings with Put, and finally fetch fresh read mappers to confirm the changes. Properties
 * that were never assigned keep the values already in the documents. Action methods such as
 * printing an internal page, calibrating, or restoring defaults write at once without
 * WriteSettings. Their effect is checked either in the internal print document or by the absence
 * of a file at the reset address.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.Mapper;
using Xunit;
using Ui = Com.HP.HPXML.Mapper.UiElementMapper;

namespace Tests.Ledm
{
    /// <summary>
    /// The page mappers that other parts do not ask for by name, grouped by the documents they
    /// read and write, over the simulated LEDM printer.
    /// </summary>
    public class PageMapperTests
    {
        /// <summary>
        /// Looks a mapper up by name and casts it to T. The settable flag picks
        /// GetNewSettableUiElementMapper over GetUiElementMapper. The detour through object lets T
        /// be any type, even object, when only a thrown exception matters.
        /// </summary>
        internal static T Map<T>(LedmPrinter printer, string name, bool settable = false)
        {
            return (T)(object)(settable ? printer.Manager.GetNewSettableUiElementMapper(name) : printer.Manager.GetUiElementMapper(name));
        }

        [Fact]
        public void PrintConfigurationMappersReadAndWriteThePrintSettings()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                // Each settable mapper writes its own document. The five mappers below are written
                // one after another and read back together afterwards.
                PrintingPageElementMapper printing = Map<PrintingPageElementMapper>(printer, "PrintingPageElementMapper", true);
                printing.Copies = 3;
                printing.Orientation = "res_Landscape";
                printing.WriteSettings(XmlObjectManager.SetType.Put);
                PCL5PageElementMapper pcl5 = Map<PCL5PageElementMapper>(printer, "PCL5PageElementMapper", true);
                pcl5.SymbolSet = "res_SymbolSetRoman8";
                pcl5.FontPitch = "12.5";
                pcl5.WriteSettings(XmlObjectManager.SetType.Put);
                PrintDensityPageElementMapper density = Map<PrintDensityPageElementMapper>(printer, "PrintDensityPageElementMapper", true);
                density.CyanShadowDensity = "res_Zero";
                density.BlackContrast = "res_Plus3";
                density.WriteSettings(XmlObjectManager.SetType.Put);
                PrintQualityPageElementMapper quality = Map<PrintQualityPageElementMapper>(printer, "PrintQualityPageElementMapper", true);
                quality.Ret = false;
                quality.CalibratePowerOn = "res_Off";
                quality.WriteSettings(XmlObjectManager.SetType.Put);
                // Calibrating starts an internal print job of type Startup, not a settings write.
                quality.CalibrateNow();
                Assert.Equal("Startup", LedmPrinter.Read("DevMgmt/InternalPrintDyn.xml", "JobType"));
                PostscriptPageElementMapper postscript = Map<PostscriptPageElementMapper>(printer, "PostscriptPageElementMapper", true);
                postscript.PS_PrintError = true;
                postscript.WriteSettings(XmlObjectManager.SetType.Put);

                printing = Map<PrintingPageElementMapper>(printer, "PrintingPageElementMapper");
                // Copies and Orientation were assigned, while Courier and WideA4 keep their stored
                // values.
                Assert.Equal(new object[] { 3, "res_Landscape", "res_Regular", false }, new object[] { printing.Copies, printing.Orientation, printing.Courier, printing.WideA4 });
                pcl5 = Map<PCL5PageElementMapper>(printer, "PCL5PageElementMapper");
                // A font pitch written as 12.5 reads back with two decimals, 12.50. The point size
                // shows the same two-decimal format.
                Assert.Equal(new[] { "res_SymbolSetRoman8", "12.50", "12.00", "60" }, new[] { pcl5.SymbolSet, pcl5.FontPitch, pcl5.FontPointSize, pcl5.FormLines });
                density = Map<PrintDensityPageElementMapper>(printer, "PrintDensityPageElementMapper");
                // Only the cyan shadow density and the black contrast were assigned. The other
                // three values are whatever the density document already held.
                Assert.Equal(new[] { "res_Zero", "res_Zero", "res_Plus3", "res_Plus1", "res_Plus2" },
                    new[] { density.CyanShadowDensity, density.CyanMidtoneDensity, density.BlackContrast, density.BlackMidtoneDensity, density.MagentaHighlightDensity });
                quality = Map<PrintQualityPageElementMapper>(printer, "PrintQualityPageElementMapper");
                Assert.False(quality.Ret);
                Assert.Equal(new[] { "res_Off", "res_After24Hours", "res_600dpi", "res_Plus1" }, new[] { quality.CalibratePowerOn, quality.CalibrateTimer, quality.Resolution, quality.BlackPrintDensity });
                Assert.True(Map<PostscriptPageElementMapper>(printer, "PostscriptPageElementMapper").PS_PrintError);

                // Restoring defaults goes through a reset address, and afterwards no document
                // remains there.
                density.RestoreDensityDefaults();
                Assert.False(File.Exists("DevMgmt/Reset/PrintDensity.xml"));
            }
        }

        [Fact]
        public void MediaMappersReadAndWriteTrayPaperAndPrintModes()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                PaperHandlingPageElementMapper paper = Map<PaperHandlingPageElementMapper>(printer, "PaperHandlingPageElementMapper");
                // Supported trays are keyed by tray number as a string, mapping "1" to "tray1" and
                // so on. The tray name is what the other tray methods take.
                Assert.Equal(new[] { "tray1", "tray2", "tray3" }, new[] { paper.SupportedTrays["1"], paper.SupportedTrays["2"], paper.SupportedTrays["3"] });
                Assert.Equal(new[] { "res_Envelope10", "res_Envelope", "res_Plain" }, new[] { paper.GetSourceTraySize("tray1"), paper.GetSourceTrayType("tray1"), paper.GetSourceTrayType("tray2") });
                Assert.Equal(new[] { "res_A4", "res_Plain", "res_LongEdge", "res_CancelJob" }, new[] { paper.DefaultPaperSize, paper.DefaultPaperType, paper.DuplexBind, paper.PaperOutAction });
                Assert.True(paper.CleaningPageSupported);
                // The cleaning page is started as an internal print job of its own type.
                paper.PrintCleaningPage();
                Assert.Equal("CleaningPage", LedmPrinter.Read("DevMgmt/InternalPrintDyn.xml", "JobType"));

                paper = Map<PaperHandlingPageElementMapper>(printer, "PaperHandlingPageElementMapper", true);
                // The size comes first and the tray name second.
                paper.SetSourceTraySize("res_Letter", "tray3");
                paper.DefaultPaperType = "res_Recycled";
                paper.PaperOutAction = "res_OverrideJob";
                paper.WriteSettings(XmlObjectManager.SetType.Put);
                ExtendedPrintModesPageElementMapper modes = Map<ExtendedPrintModesPageElementMapper>(printer, "ExtendedPrintModesPageElementMapper", true);
                modes.JamReductionOptimize = false;
                modes.TransferBeltVoltageK = "res_Plus1";
                // Media type settings are kept per print mode. Only Camera is set here, so Walkup
                // keeps its stored value when read back below.
                modes.SetHeavy111_130gMediaTypeSetting(Ui.UiExtendedPrintModeTypes.Camera, "res_Smooth");
                modes.WriteSettings(XmlObjectManager.SetType.Put);
                PaperTypesPageElementMapper types = Map<PaperTypesPageElementMapper>(printer, "PaperTypesPageElementMapper", true);
                types.PlainMediaType = "res_Heavy";
                types.WriteSettings(XmlObjectManager.SetType.Put);

                paper = Map<PaperHandlingPageElementMapper>(printer, "PaperHandlingPageElementMapper");
                Assert.Equal(new[] { "res_Letter", "res_Recycled", "res_OverrideJob" }, new[] { paper.GetSourceTraySize("tray3"), paper.DefaultPaperType, paper.PaperOutAction });
                modes = Map<ExtendedPrintModesPageElementMapper>(printer, "ExtendedPrintModesPageElementMapper");
                Assert.False(modes.JamReductionOptimize);
                // RegistrationOptimize was not assigned and stays true.
                Assert.True(modes.RegistrationOptimize);
                Assert.Equal(new[] { "res_Plus1", "res_Smooth", "res_LowCurl" },
                    new[] { modes.TransferBeltVoltageK, modes.GetHeavy111_130gMediaTypeSetting(Ui.UiExtendedPrintModeTypes.Camera), modes.GetHeavy111_130gMediaTypeSetting(Ui.UiExtendedPrintModeTypes.Walkup) });
                Assert.True(modes.HeavyMediaTypeSupported && modes.TonerSupported && !modes.TransferSupported && !modes.LightMediaTypeSupported);
                types = Map<PaperTypesPageElementMapper>(printer, "PaperTypesPageElementMapper");
                Assert.Equal(new[] { "res_Heavy", "res_Light" }, new[] { types.PlainMediaType, types.LightMediaType });
                // A media type the document does not hold reads as null.
                Assert.Null(types.ColoredMediaType);

                // Each restore clears its own reset resource, so neither reset document exists
                // afterwards.
                types.RestorePrintModes();
                modes.RestoreExtendedPrintModes();
                Assert.False(File.Exists("DevMgmt/Reset/BasicPrintModes.xml") || File.Exists("DevMgmt/Reset/ExtendedPrintModes.xml"));
            }
        }

        [Fact]
        public void NetworkMappersReadAndWriteTheIoConfiguration()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                IPv4ConfigurationPageElementMapper ipv4 = Map<IPv4ConfigurationPageElementMapper>(printer, "IPv4ConfigurationPageElementMapper");
                Assert.Equal(new[] { "192.0.2.20", "res_Dhcp", "res_DhcpBootp" }, new[] { ipv4.ManualIPAddress, ipv4.IPConfigBy, ipv4.HostNameConfigBy });
                // IPConfMethod reads as AUTO, and the WINS server setting is exposed as a
                // configuration method enum too.
                Assert.Equal(new object[] { Ui.UiIPConfigurationMethods.AUTO, Ui.UiIPConfigurationMethods.DHCP }, new object[] { ipv4.IPConfMethod, ipv4.WINSServerConfigBy });
                NetworkSummaryPageElementMapper summary = Map<NetworkSummaryPageElementMapper>(printer, "NetworkSummaryPageElementMapper");
                // The summary fields come back as strings, including the packet count.
                Assert.Equal(new[] { "res_100Mbps", "res_FullDuplex", "res_Auto", "res_SnmpPublic", "res_ReadWrite", "184233" },
                    new[] { summary.NetworkSpeed, summary.NetworkDuplex, summary.SpeedDuplexNegotiation, summary.GetCommunityName, summary.SNMPStatus, summary.TotalPacketsReceived });
                Assert.Equal(2, summary.Ipv6Settings.Length);
                // The network summary is read-only, so asking for a settable mapper throws.
                // Map<object> is used because no cast is needed.
                Assert.Contains("cannot set elements", Assert.Throws<Exception>(() => Map<object>(printer, "NetworkSummaryPageElementMapper", true)).Message);
                NetworkIdentificationPageElementMapper identity = Map<NetworkIdentificationPageElementMapper>(printer, "NetworkIdentificationPageElementMapper");
                Assert.Equal(Ui.UiHostNamePriority.DHCP_BOOTP, identity.HostNamePriority);
                SNMPPageElementMapper snmp = Map<SNMPPageElementMapper>(printer, "SNMPPageElementMapper");
                Assert.True(snmp.SNMPDefaultGetPublic);
                Assert.Equal(Ui.UiAccessOption.readWrite, snmp.SNMPAccessOption);

                ipv4 = Map<IPv4ConfigurationPageElementMapper>(printer, "IPv4ConfigurationPageElementMapper", true);
                // The Manual member is assigned, but the fresh read below returns the MANUAL
                // member.
                ipv4.IPConfMethod = Ui.UiIPConfigurationMethods.Manual;
                ipv4.ManualIPAddress = "192.0.2.30";
                ipv4.DHCPEnabled = false;
                ipv4.WriteSettings(XmlObjectManager.SetType.Put);
                identity = Map<NetworkIdentificationPageElementMapper>(printer, "NetworkIdentificationPageElementMapper", true);
                identity.HostName = "front-office";
                identity.HostNamePriority = Ui.UiHostNamePriority.ADMINISTRATOR;
                identity.WriteSettings(XmlObjectManager.SetType.Put);
                NetworkAdvancedPageElementMapper advanced = Map<NetworkAdvancedPageElementMapper>(printer, "NetworkAdvancedPageElementMapper", true);
                advanced.SLPConfigEnabled = false;
                advanced.ShowIPOnCPEnabled = false;
                advanced.WriteSettings(XmlObjectManager.SetType.Put);
                snmp = Map<SNMPPageElementMapper>(printer, "SNMPPageElementMapper", true);
                snmp.SNMPAccessOption = Ui.UiAccessOption.readOnly;
                snmp.SNMPDefaultGetPublic = false;
                snmp.SNMPGetCommunityName = "office-read";
                snmp.WriteSettings(XmlObjectManager.SetType.Put);

                ipv4 = Map<IPv4ConfigurationPageElementMapper>(printer, "IPv4ConfigurationPageElementMapper");
                // The subnet mask was not assigned and keeps its stored value.
                Assert.Equal(new object[] { Ui.UiIPConfigurationMethods.MANUAL, "192.0.2.30", false, "255.255.255.0" }, new object[] { ipv4.IPConfMethod, ipv4.ManualIPAddress, ipv4.DHCPEnabled, ipv4.ManualSubnetMask });
                identity = Map<NetworkIdentificationPageElementMapper>(printer, "NetworkIdentificationPageElementMapper");
                Assert.Equal("front-office", identity.HostName);
                Assert.Equal(Ui.UiHostNamePriority.ADMINISTRATOR, identity.HostNamePriority);
                advanced = Map<NetworkAdvancedPageElementMapper>(printer, "NetworkAdvancedPageElementMapper");
                Assert.False(advanced.SLPConfigEnabled || advanced.ShowIPOnCPEnabled);
                // WSDiscoveryEnabled was not assigned and stays true, while the two flags that
                // were assigned now read false.
                Assert.True(advanced.WSDiscoveryEnabled);
                snmp = Map<SNMPPageElementMapper>(printer, "SNMPPageElementMapper");
                // The set community name was never assigned and keeps its stored value.
                Assert.Equal(new object[] { Ui.UiAccessOption.readOnly, false, "office-read", "private" }, new object[] { snmp.SNMPAccessOption, snmp.SNMPDefaultGetPublic, snmp.SNMPGetCommunityName, snmp.SNMPSetCommunityName });

                // Both restores go through reset addresses, and neither document remains
                // afterwards.
                advanced.RestoreNetworkSettings();
                identity.RestoreHostDomainNameDefaults();
                Assert.False(File.Exists("DevMgmt/Reset/NetworkSettings.xml") || File.Exists("DevMgmt/Reset/HostDomainName.xml"));
            }
        }

        [Fact]
        public void ProductMappersReadTheConfigurationUsageAndLogs()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                DeviceConfigPageElementMapper config = Map<DeviceConfigPageElementMapper>(printer, "DeviceConfigPageElementMapper");
                // A field the document does not hold reads as null, as the second side of the
                // first memory module does here. PaperOutTime is numeric and is compared through
                // ToString.
                Assert.Equal(new[] { "res_Envelope10", "res_Plain", "res_Letter", "64", null, "res_English", "res_OnError", "300" },
                    new[] { config.Tray1Size, config.Tray2Type, config.Tray3Size, config.DIMM1_Side1Size, config.DIMM1_Side2Size, config.DeviceLanguage, config.FaxConfirmationReport, config.PaperOutTime.ToString() });
                Assert.True(config.PclSupported && config.PsSupported && !config.Pcl5eSupported && !config.TotalPCL6PagesPrintedSupported);
                Assert.Equal(Ui.UiContrast.Dark_1, config.FaxContrast);
                ColorUsageLogElementMapper colorLog = Map<ColorUsageLogElementMapper>(printer, "ColorUsageLogElementMapper");
                // The totals add up: 18 colour sides plus 5 mono sides make 23 sides, across 3 log
                // entries.
                Assert.Equal(new[] { 3, 18, 5, 23 }, new[] { colorLog.LogTotalEntries, colorLog.LogTotalColorSides, colorLog.LogTotalMonoSides, colorLog.LogTotalSides });
                Assert.Equal(new object[] { "Site photos", 12, 0 }, new object[] { colorLog.ColorUsageJobLogList[1].JobName, colorLog.ColorUsageJobLogList[1].JobColorSides, colorLog.ColorUsageJobLogList[1].JobMonoSides });
                // Clearing the log deletes the log document.
                colorLog.ClearColorUsageJobLog();
                Assert.False(File.Exists("DevMgmt/ColorUsageJobLog.xml"));
                EventLogPageElementMapper events = Map<EventLogPageElementMapper>(printer, "EventLogPageElementMapper");
                // 10 of the 50 log slots are in use, and entry 5 carries both an event code and a
                // page count.
                Assert.Equal(new object[] { 10, 50, "20.0012", 4180 }, new object[] { events.NumberEntriesInUse, events.MaximumNumberOfEntries, events.EventLogEntryList[5].Code, events.EventLogEntryList[5].PageCount });
                OrwellDataElementMapper orwell = Map<OrwellDataElementMapper>(printer, "OrwellDataElementMapper");
                Assert.Equal(new[] { 2, 1, 1, 1, 0 }, new[] { orwell.NumPaperJamEvt, orwell.NumMemOutEvt, orwell.NumFaxErrorsEvt, orwell.NumELMissingEvt, orwell.NumELErrorEvt });
                Assert.Equal(new[] { "72", "12345678", "12", "1400" }, new[] { orwell.DrumRemaining, orwell.C_SerNum, orwell.C_Remaining, orwell.C_AvgCoverage });
                SupportedFeaturesElementMapper features = Map<SupportedFeaturesElementMapper>(printer, "SupportedFeaturesElementMapper");
                Assert.True(features.IsFaxSupported && features.IsReceiveFaxToPcSupported && !features.IsScanSupported);
                PrintInfoPagesPageElementMapper pages = Map<PrintInfoPagesPageElementMapper>(printer, "PrintInfoPagesPageElementMapper");
                Assert.True(pages.ConfigPageReportSupported && pages.PCLFontReportSupported && !pages.PSFontReportSupported && !pages.MenuStructureReportSupported);
                // The supplies report is started as an internal print job, just like the other
                // pages.
                pages.PrintSuppliesStatusReport();
                Assert.Equal("SuppliesStatusPage", LedmPrinter.Read("DevMgmt/InternalPrintDyn.xml", "JobType"));

                SystemSetupPageElementMapper setup = Map<SystemSetupPageElementMapper>(printer, "SystemSetupPageElementMapper");
                // The yellow threshold is absent and reads as null, while the black one holds 10.
                Assert.Equal(new[] { "res_After15Minutes", "res_After4Hours", "res_Auto", "10", null }, new[] { setup.SleepDelay, setup.AutoOffDelay, setup.JamRecovery, setup.BlackCartridgeLowThreshold, setup.YellowCartridgeLowThreshold });
                Assert.False(setup.CartridgeLowThresholdSupported);
                setup = Map<SystemSetupPageElementMapper>(printer, "SystemSetupPageElementMapper", true);
                setup.SleepDelay = "res_After60Minutes";
                setup.ConnectionTimeout = 600;
                setup.CyanCartridgeLowThreshold = "20";
                setup.AutoContinueEnabled = false;
                setup.WriteSettings(XmlObjectManager.SetType.Put);
                setup = Map<SystemSetupPageElementMapper>(printer, "SystemSetupPageElementMapper");
                // Only sleep delay, connection timeout, the cyan threshold and auto-continue were
                // assigned. Black keeps its stored 10, and cyan now reads 20 even though
                // thresholds are reported unsupported.
                Assert.Equal(new object[] { "res_After60Minutes", 600, "20", "10", false }, new object[] { setup.SleepDelay, setup.ConnectionTimeout, setup.CyanCartridgeLowThreshold, setup.BlackCartridgeLowThreshold, setup.AutoContinueEnabled });
            }
        }

        [Fact]
        public void EMailAlertsMapperWritesAddressesAndKeepsAlertListsAndServerPerPrinter()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                EMailAlertsPageElementMapper email = Map<EMailAlertsPageElementMapper>(printer, "EMailAlertsPageElementMapper", true);
                // The address goes into the second slot, and WriteSettings sends it to the
                // printer.
                email.SetEmailAddress("it.desk@example.com", Ui.UiEmailAddressIds.address2);
                email.WriteSettings(XmlObjectManager.SetType.Put);
                // The alert list, server and enabled flag are set after the write and are never
                // written.
                email.SetEnabledEmailAlertsList(Ui.UiEmailAddressIds.address2, new ArrayList { Ui.UiEmailAlertList.SUPPLIES_USED });
                email.SMTPServer = "mail.example.com";
                email.EmailAlertsEnabled = true;

                email = Map<EMailAlertsPageElementMapper>(printer, "EMailAlertsPageElementMapper");
                // The fresh read mapper still sees those three values, so they are held for the
                // printer rather than in the written documents. The first slot keeps its stored
                // address.
                Assert.Equal(new[] { "office.admin@example.com", "it.desk@example.com" }, email.EmailAddressList.Cast<string>());
                Assert.Equal(new[] { "SUPPLIES_USED" }, email.GetEnabledEmailAlertsList(Ui.UiEmailAddressIds.address2).Cast<object>().Select(a => a.ToString()));
                Assert.Equal("mail.example.com", email.SMTPServer);
                Assert.True(email.EmailAlertsEnabled);
                Assert.Contains(Ui.UiEmailAlertList.SUPPLIES_USED, email.SupportedEmailAlertList.Cast<Ui.UiEmailAlertList>());
                // The supported list comes from the printer and holds some alert kinds but not
                // others.
                Assert.DoesNotContain(Ui.UiEmailAlertList.PRINT_QUALITY, email.SupportedEmailAlertList.Cast<Ui.UiEmailAlertList>());
                // Sets both held values back to off and null once the checks are done.
                email.EmailAlertsEnabled = false;
                email.SMTPServer = null;
            }
        }

        [Fact]
        public void FaxMappersReadLogsListsAndUploadsAndWriteTheLists()
        {
            using (LedmPrinter printer = new LedmPrinter())
            {
                FaxLogElementMapper log = Map<FaxLogElementMapper>(printer, "FaxLogElementMapper");
                // Each log entry exposes its session type, time stamp and result code as strings.
                Assert.Equal(new[] { "res_FaxSent", "20110502114112", "res_FaxNoAnswer" }, new[] { log.LogEntries[2].SessionType, log.LogEntries[2].TimeDate, log.LogEntries[2].ResultCode });
                FaxBlockListElementMapper junk = Map<FaxBlockListElementMapper>(printer, "FaxBlockListElementMapper", true);
                // The new number is added after the two numbers already in the list, in that
                // order.
                junk.SetBlockedFaxEntry(new BlockedFaxEntry(null, "5550166"));
                junk.WriteSettings(XmlObjectManager.SetType.Put);
                junk = Map<FaxBlockListElementMapper>(printer, "FaxBlockListElementMapper");
                Assert.Equal(new[] { "5550199", "5550177", "5550166" }, junk.BlockedFaxEntries.Cast<BlockedFaxEntry>().Select(e => e.FaxNumber));
                Assert.True(junk.DoesBlockedFaxEntryExist("5550177"));

                FaxPhoneBookElementMapper book = Map<FaxPhoneBookElementMapper>(printer, "FaxPhoneBookElementMapper");
                // Entry 5 is a group made of entries 1 and 3.
                Assert.Equal(new[] { 1, 3 }, book.FaxPhoneBookEntry(5).GroupEntries);
                // The book counts 6 entries and has 8 one-touch keys. The entry at list index 3
                // has an empty name, and there is no entry with id 4.
                Assert.Equal(new object[] { 6, 8, "", false }, new object[] { book.NumFaxPhoneBookEntries, book.NumOneTouchKeys, ((FaxPhoneBookMapperEntry)book.FaxPhoneBookEntries[3]).Name, book.DoesFaxPhoneBookEntryExist(4) });
                // Assigning a list that holds only entries 3 and 6 updates those two. Entry 1
                // still reads back afterwards, so entries left out of the list are kept.
                book.FaxPhoneBookEntries = new ArrayList { new FaxPhoneBookMapperEntry(3, "Accounts", "5550134"), new FaxPhoneBookMapperEntry(6, "Branch", "5550160") };
                book.WriteSettings(XmlObjectManager.SetType.Put);
                book = Map<FaxPhoneBookElementMapper>(printer, "FaxPhoneBookElementMapper");
                Assert.Equal(new[] { "5550100", "5550134", "Branch" }, new[] { book.FaxPhoneBookEntry(1).PhoneNumber, book.FaxPhoneBookEntry(3).PhoneNumber, book.FaxPhoneBookEntry(6).Name });

                FaxUploadElementMapper upload = Map<FaxUploadElementMapper>(printer, "FaxUploadElementMapper");
                // The check for an available upload job exists only on the LEDM class, which is
                // why the cast is needed.
                Assert.True(((LedmFaxUploadElementMapper)upload).FaxUploadJobAvailable);
                // A fax document has a log id, a completion flag and its pages. Each page is
                // looked up by its own address.
                FaxDocument document = upload.GetFaxDocument("7-2");
                Assert.Equal(new object[] { 102, true, 2 }, new object[] { document.FaxLogID, document.IsFaxDocumentComplete, document.FaxPages.Length });
                FaxPage page = document.GetFaxPage("/FaxMgmt/Jobs/7/Pages/2");
                Assert.Equal(new object[] { "2", FileType.pdf, FaxCompressionMethod.none, false }, new object[] { page.PageNumber, page.FileType, page.FaxCompressionMethod, page.ColorSpaceSupported });
                // The page data is the stored file, and it starts with the PDF header.
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(page.PageData));
                // Confirming a page returns null and deletes the page file from the printer
                // folder.
                Assert.Null(page.ConfirmPageReceived());
                Assert.False(File.Exists("FaxMgmt/Jobs/7/Pages/2"));
                // Upload is already enabled with a different master host, and the call returns
                // false, the same result as the receive mapper gives.
                Assert.False(upload.SetFaxUploadEnabled("other-pc"));
            }
        }
    }
}
