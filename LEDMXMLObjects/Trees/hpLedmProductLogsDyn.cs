/*
 * Holds the logs a device reports: the error log as one string, four colour usage totals, and
 * arrays of colour usage job entries and events. Each total has a Specified flag that its setter
 * raises, and XmlSerializer writes a total only while that flag is true. Counter, JobEntry and
 * ProductLogs.Event give the entries their shape, and every count inside them stays text in
 * Counter.Value. The totals are kept as read and are not computed from the entries.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The logs: error log, event log, colour usage log (ProductLogsDyn).
    /// </summary>
    public class hpLedmProductLogsDyn : LowEndDataModel
    {
        public hpLedmProductLogsDyn()
        {
        }

        public hpLedmProductLogsDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmProductLogsDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductLogsDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        private int _colorUsageJobLogTotalColorSides;

        public int ColorUsageJobLogTotalColorSides
        {
            get { return _colorUsageJobLogTotalColorSides; }
            // Any assignment raises the flag, 0 included, so an assigned zero is still written
            // out.
            set { _colorUsageJobLogTotalColorSides = value; ColorUsageJobLogTotalColorSidesSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorUsageJobLogTotalColorSidesSpecified;

        private int _colorUsageJobLogTotalEntries;

        public int ColorUsageJobLogTotalEntries
        {
            get { return _colorUsageJobLogTotalEntries; }
            set { _colorUsageJobLogTotalEntries = value; ColorUsageJobLogTotalEntriesSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorUsageJobLogTotalEntriesSpecified;

        private int _colorUsageJobLogTotalMonoSides;

        public int ColorUsageJobLogTotalMonoSides
        {
            get { return _colorUsageJobLogTotalMonoSides; }
            set { _colorUsageJobLogTotalMonoSides = value; ColorUsageJobLogTotalMonoSidesSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorUsageJobLogTotalMonoSidesSpecified;

        private int _colorUsageJobLogTotalSides;

        public int ColorUsageJobLogTotalSides
        {
            get { return _colorUsageJobLogTotalSides; }
            set { _colorUsageJobLogTotalSides = value; ColorUsageJobLogTotalSidesSpecified = true; }
        }

        [XmlIgnore]
        public bool ColorUsageJobLogTotalSidesSpecified;

        /// <summary>
        /// Kept as a single string; nothing here splits it into entries.
        /// </summary>
        public string ErrorLogData { get; set; }

        public const string TagName = "hpLedmProductLogsDyn";

        /// <summary>
        /// Read as a wrapper element named ColorUsageJobLogEntries holding one JobEntry element per
        /// job, in document order.
        /// </summary>
        [XmlArrayItem("JobEntry")]
        public JobEntry[] ColorUsageJobLogEntries { get; set; }

        /// <summary>
        /// Same shape, with Event items typed by the nested ProductLogs.Event class.
        /// </summary>
        [XmlArrayItem("Event")]
        public ProductLogs.Event[] EventLogEntries { get; set; }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// A count as a document gives it.
    /// </summary>
    public class Counter
    {
        /// <summary>
        /// Kept as text, so callers parse it themselves; nothing here checks that it is a number.
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// One job of the colour usage log.
    /// </summary>
    public class JobEntry
    {
        /// <summary>
        /// Every field, the date and time included, stays the document's text.
        /// </summary>
        public string DriverJobDateTime { get; set; }
        public string DriverJobUserID { get; set; }
        public string DriverJobName { get; set; }
        public string DriverJobApplicationID { get; set; }
        public Counter ColorImpressions { get; set; }
        public Counter MonochromeImpressions { get; set; }
        public Counter TotalImpressions { get; set; }
    }

    /// <summary>
    /// The types of the product logs document.
    /// </summary>
    public static class ProductLogs
    {
        /// <summary>
        /// One event of the event log.
        /// </summary>
        public class Event
        {
            public string SequenceNumber { get; set; }
            public string EventCode { get; set; }
            public Counter TotalImpressions { get; set; }
        }
    }
}
