/*
 * Reports which internal report pages the device can print and starts printing them. Only
 * read-mode construction loads the internal print capability object, and every member here reads
 * it. Each Supported property scans the capability's job type list for one job type. Each Print
 * method sends that job type with the capability's job URL through the object manager, which must
 * be an LedmXmlObjectManager for the cast to succeed.
 */
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.Mapper
{
    public class LedmPrintInfoPagesUiElementMapper : LedmUiElementMapper, PrintInfoPagesPageElementMapper
    {

        hpLedmInternalPrintCap _internalPrintCap;
        /// <summary>
        /// This page has no settable state, so set mode loads nothing and leaves _internalPrintCap
        /// null.
        /// </summary>
        public LedmPrintInfoPagesUiElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
            if (!set)
            {
                // Unlike the sibling mappers, this fetch passes the type name as a string rather
                // than a Type.
                _internalPrintCap = (hpLedmInternalPrintCap)xmlObjManager.GetTreeObject("hpLedmInternalPrintCap");
            }
        }

        #region PrintInfoPagesPageElementMapper Members


        public bool ConfigPageReportSupported
        {
            get
            {
                // A linear scan that returns on the first match; an empty list falls through to
                // false, so the report shows as unsupported.
                foreach (InternalPrint.JobType jobType in _internalPrintCap.JobTypeSupport)
                {
                    if (jobType == InternalPrint.JobType.SystemBasicConfigurationPage)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same job type that ConfigPageReportSupported checks, so callers can gate this
        /// call on that property.
        /// </summary>
        public void PrintConfigPageReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.SystemBasicConfigurationPage, _internalPrintCap.JobUrl);
        }

        public bool DemoPageReportSupported
        {
            get
            {
                // Same scan as above, for the demo page job type.
                foreach (InternalPrint.JobType jobType in _internalPrintCap.JobTypeSupport)
                {
                    if (jobType == InternalPrint.JobType.DemoPage)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Pairs with DemoPageReportSupported through the shared DemoPage job type.
        /// </summary>
        public void PrintDemoPageReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.DemoPage, _internalPrintCap.JobUrl);
        }

        public bool PCLFontReportSupported
        {
            get
            {
                // Same scan, for the PCL internal font listing.
                foreach (InternalPrint.JobType jobType in _internalPrintCap.JobTypeSupport)
                {
                    if (jobType == InternalPrint.JobType.PclInternalFontListing)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Pairs with PCLFontReportSupported through the PclInternalFontListing job type.
        /// </summary>
        public void PrintPCLFontReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.PclInternalFontListing, _internalPrintCap.JobUrl);
        }

        public bool PclXLFontReportSupported
        {
            get
            {
                // Same scan, for the PCL XL font listing, whose enum member is named
                // PcliXlInternalFontListing.
                foreach (InternalPrint.JobType jobType in _internalPrintCap.JobTypeSupport)
                {
                    if (jobType == InternalPrint.JobType.PcliXlInternalFontListing)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Pairs with PclXLFontReportSupported through the same enum member.
        /// </summary>
        public void PrintPclXLFontReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.PcliXlInternalFontListing, _internalPrintCap.JobUrl);
        }

        public bool PSFontReportSupported
        {
            get
            {
                // Same scan, for the PostScript internal font listing.
                foreach (InternalPrint.JobType jobType in _internalPrintCap.JobTypeSupport)
                {
                    if (jobType == InternalPrint.JobType.PsInternalFontListing)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Pairs with PSFontReportSupported through the PsInternalFontListing job type.
        /// </summary>
        public void PrintPSFontReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.PsInternalFontListing, _internalPrintCap.JobUrl);
        }

        public bool SuppliesStatusReportSupported
        {
            get
            {
                // Same scan, for the supplies status page.
                foreach (InternalPrint.JobType jobType in _internalPrintCap.JobTypeSupport)
                {
                    if (jobType == InternalPrint.JobType.SuppliesStatusPage)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Pairs with SuppliesStatusReportSupported through the SuppliesStatusPage job type.
        /// </summary>
        public void PrintSuppliesStatusReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.SuppliesStatusPage, _internalPrintCap.JobUrl);
        }

        public bool MenuStructureReportSupported
        {
            get
            {
                // Fixed false; no job type list is consulted for this report.
                return false;
            }
        }

        public void PrintMenuStructureReport()
        {
            ((LedmXmlObjectManager)ObjectManager).PrintInternalPage(InternalPrint.JobType.DemoPage, _internalPrintCap.JobUrl);
        }

        #endregion
    }
}
