using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The pages the printer prints from its own data, and where such a print is asked for (InternalPrintCap).
    /// </summary>
    public class hpLedmInternalPrintCap : LowEndDataModel
    {
        public hpLedmInternalPrintCap()
        {
        }

        public hpLedmInternalPrintCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmInternalPrintCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmInternalPrintCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public string JobUrl { get; set; }

        public const string TagName = "hpLedmInternalPrintCap";

        [XmlArrayItem("JobType")]
        public InternalPrint.JobType[] JobTypeSupport { get; set; }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The types of the internal print documents.
    /// </summary>
    public static class InternalPrint
    {
        /// <summary>
        /// A page the printer prints from its own data.
        /// </summary>
        public enum JobType
        {
            SystemBasicConfigurationPage,
            SuppliesStatusPage,
            DemoPage,
            PclInternalFontListing,
            PcliXlInternalFontListing,
            PsInternalFontListing,
            CleaningPage,
            Startup
        }
    }
}
