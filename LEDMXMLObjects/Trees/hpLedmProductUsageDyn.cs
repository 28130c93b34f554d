/*
 * Holds a printer's usage counters as int properties, each paired with a Specified flag, plus an
 * array of per-cartridge usage records. Every counter setter raises its flag, so a counter reads
 * as present only after something assigns it, whether a reader filling the object from XML or a
 * caller. Most counters also expose that flag read-only as a ...Supported property. The
 * Consumable... methods find one record by marker colour through the private Usage search and
 * return one of its values. ConsumableTotalImpressions throws where the others fall back to 0 or
 * null.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The usage counters: pages by kind and the use of each cartridge (ProductUsageDyn).
    /// </summary>
    public class hpLedmProductUsageDyn : LowEndDataModel
    {
        /// <summary>
        /// Leaves every counter at 0 and every flag false; XmlSerializer needs a public
        /// parameterless constructor like this one to create the object.
        /// </summary>
        public hpLedmProductUsageDyn()
        {
        }

        /// <summary>
        /// Keeps only the discovery tree; every counter stays unset until assigned.
        /// </summary>
        public hpLedmProductUsageDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        /// <summary>
        /// Hands the raw XML bytes and the discovery tree to the base constructor; any counter
        /// assigned through its setter, however the object gets filled, has its flag raised.
        /// </summary>
        public hpLedmProductUsageDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Same as the byte form, with the XML given as text.
        /// </summary>
        public hpLedmProductUsageDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Backing value; it is 0 both for an absent counter and for a real count of zero, so only
        /// the flag tells them apart.
        /// </summary>
        private int _copyApplicationAdfImages;

        /// <summary>
        /// Read as a pair: a value of 0 says nothing unless CopyApplicationAdfImagesSpecified is
        /// true. Assigning any value, 0 included, raises the flag, and nothing here lowers it
        /// again, so clearing a counter means setting the public flag field to false directly.
        /// </summary>
        public int CopyApplicationAdfImages
        {
            get { return _copyApplicationAdfImages; }
            set { _copyApplicationAdfImages = value; CopyApplicationAdfImagesSpecified = true; }
        }

        /// <summary>
        /// A public field, so a caller can reset it. [XmlIgnore] keeps it from being written as an
        /// element of its own. Under XmlSerializer, a bool named after a member plus Specified
        /// still acts as that member's presence flag, and the counter is written only while the
        /// flag is true.
        /// </summary>
        [XmlIgnore]
        public bool CopyApplicationAdfImagesSpecified;

        /// <summary>
        /// Read-only view of the flag for callers, never serialized. Example: a document with
        /// CopyApplicationAdfImages 250 gives the value 250 and Supported true; a document without
        /// the element gives 0 and false.
        /// </summary>
        [XmlIgnore]
        public bool CopyApplicationAdfImagesSupported
        {
            get { return CopyApplicationAdfImagesSpecified; }
        }

        /// <summary>
        /// Same value-and-flag pairing; assigning 0 still marks CopyApplicationColorImages present.
        /// </summary>
        private int _copyApplicationColorImages;

        public int CopyApplicationColorImages
        {
            get { return _copyApplicationColorImages; }
            set { _copyApplicationColorImages = value; CopyApplicationColorImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool CopyApplicationColorImagesSpecified;

        [XmlIgnore]
        public bool CopyApplicationColorImagesSupported
        {
            get { return CopyApplicationColorImagesSpecified; }
        }

        /// <summary>
        /// Independent of the ADF counter: either can be present without the other, so adding the
        /// two means checking both flags first.
        /// </summary>
        private int _copyApplicationFlatbedImages;

        public int CopyApplicationFlatbedImages
        {
            get { return _copyApplicationFlatbedImages; }
            set { _copyApplicationFlatbedImages = value; CopyApplicationFlatbedImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool CopyApplicationFlatbedImagesSpecified;

        [XmlIgnore]
        public bool CopyApplicationFlatbedImagesSupported
        {
            get { return CopyApplicationFlatbedImagesSpecified; }
        }

        /// <summary>
        /// Stands beside CopyApplicationColorImages; a document may carry one without the other,
        /// and the absent one reads 0 rather than failing.
        /// </summary>
        private int _copyApplicationMonoImages;

        public int CopyApplicationMonoImages
        {
            get { return _copyApplicationMonoImages; }
            set { _copyApplicationMonoImages = value; CopyApplicationMonoImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool CopyApplicationMonoImagesSpecified;

        [XmlIgnore]
        public bool CopyApplicationMonoImagesSupported
        {
            get { return CopyApplicationMonoImagesSpecified; }
        }

        /// <summary>
        /// When nothing assigns the five fax counters, all five flags stay false and all five
        /// values read 0.
        /// </summary>
        private int _faxApplicationAdfImages;

        public int FaxApplicationAdfImages
        {
            get { return _faxApplicationAdfImages; }
            set { _faxApplicationAdfImages = value; FaxApplicationAdfImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxApplicationAdfImagesSpecified;

        [XmlIgnore]
        public bool FaxApplicationAdfImagesSupported
        {
            get { return FaxApplicationAdfImagesSpecified; }
        }

        private int _faxApplicationFlatbedImages;

        public int FaxApplicationFlatbedImages
        {
            get { return _faxApplicationFlatbedImages; }
            set { _faxApplicationFlatbedImages = value; FaxApplicationFlatbedImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxApplicationFlatbedImagesSpecified;

        [XmlIgnore]
        public bool FaxApplicationFlatbedImagesSupported
        {
            get { return FaxApplicationFlatbedImagesSpecified; }
        }

        /// <summary>
        /// Setting this counter, like any here, changes no other counter; no total is derived from
        /// the parts.
        /// </summary>
        private int _faxApplicationImagesReceivedFromPC;

        public int FaxApplicationImagesReceivedFromPC
        {
            get { return _faxApplicationImagesReceivedFromPC; }
            set { _faxApplicationImagesReceivedFromPC = value; FaxApplicationImagesReceivedFromPCSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxApplicationImagesReceivedFromPCSpecified;

        [XmlIgnore]
        public bool FaxApplicationImagesReceivedFromPCSupported
        {
            get { return FaxApplicationImagesReceivedFromPCSpecified; }
        }

        private int _faxApplicationImagesSentToPC;

        public int FaxApplicationImagesSentToPC
        {
            get { return _faxApplicationImagesSentToPC; }
            set { _faxApplicationImagesSentToPC = value; FaxApplicationImagesSentToPCSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxApplicationImagesSentToPCSpecified;

        [XmlIgnore]
        public bool FaxApplicationImagesSentToPCSupported
        {
            get { return FaxApplicationImagesSentToPCSpecified; }
        }

        /// <summary>
        /// A plain int: the class does not check that this total agrees with the other fax
        /// counters, and any value a caller assigns, negative included, is stored as given.
        /// </summary>
        private int _faxApplicationTotalImpressions;

        public int FaxApplicationTotalImpressions
        {
            get { return _faxApplicationTotalImpressions; }
            set { _faxApplicationTotalImpressions = value; FaxApplicationTotalImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool FaxApplicationTotalImpressionsSpecified;

        [XmlIgnore]
        public bool FaxApplicationTotalImpressionsSupported
        {
            get { return FaxApplicationTotalImpressionsSpecified; }
        }

        /// <summary>
        /// The print counters that follow keep the same rule: a value is meaningful only while its
        /// own Specified flag is true.
        /// </summary>
        private int _printDraftImpressions;

        public int PrintDraftImpressions
        {
            get { return _printDraftImpressions; }
            set { _printDraftImpressions = value; PrintDraftImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintDraftImpressionsSpecified;

        [XmlIgnore]
        public bool PrintDraftImpressionsSupported
        {
            get { return PrintDraftImpressionsSpecified; }
        }

        private int _printerColorImpressions;

        public int PrinterColorImpressions
        {
            get { return _printerColorImpressions; }
            set { _printerColorImpressions = value; PrinterColorImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterColorImpressionsSpecified;

        [XmlIgnore]
        public bool PrinterColorImpressionsSupported
        {
            get { return PrinterColorImpressionsSpecified; }
        }

        private int _printerDuplexSheets;

        public int PrinterDuplexSheets
        {
            get { return _printerDuplexSheets; }
            set { _printerDuplexSheets = value; PrinterDuplexSheetsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterDuplexSheetsSpecified;

        [XmlIgnore]
        public bool PrinterDuplexSheetsSupported
        {
            get { return PrinterDuplexSheetsSpecified; }
        }

        /// <summary>
        /// Unlike most counters here, this one has no ...Supported property, so callers test
        /// PrinterJamEventsSpecified directly.
        /// </summary>
        private int _printerJamEvents;

        public int PrinterJamEvents
        {
            get { return _printerJamEvents; }
            set { _printerJamEvents = value; PrinterJamEventsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterJamEventsSpecified;

        /// <summary>
        /// This counter is flagged separately from PrinterJamEvents; either can be present alone.
        /// </summary>
        private int _printerMispickEvents;

        public int PrinterMispickEvents
        {
            get { return _printerMispickEvents; }
            set { _printerMispickEvents = value; PrinterMispickEventsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterMispickEventsSpecified;

        [XmlIgnore]
        public bool PrinterMispickEventsSupported
        {
            get { return PrinterMispickEventsSpecified; }
        }

        private int _printerMonochromeImpressions;

        public int PrinterMonochromeImpressions
        {
            get { return _printerMonochromeImpressions; }
            set { _printerMonochromeImpressions = value; PrinterMonochromeImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterMonochromeImpressionsSpecified;

        [XmlIgnore]
        public bool PrinterMonochromeImpressionsSupported
        {
            get { return PrinterMonochromeImpressionsSpecified; }
        }

        /// <summary>
        /// The Pcl6, Pcl and Ps totals are separate values with separate flags.
        /// </summary>
        private int _printerPcl6TotalImpressions;

        public int PrinterPcl6TotalImpressions
        {
            get { return _printerPcl6TotalImpressions; }
            set { _printerPcl6TotalImpressions = value; PrinterPcl6TotalImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterPcl6TotalImpressionsSpecified;

        [XmlIgnore]
        public bool PrinterPcl6TotalImpressionsSupported
        {
            get { return PrinterPcl6TotalImpressionsSpecified; }
        }

        private int _printerPclTotalImpressions;

        public int PrinterPclTotalImpressions
        {
            get { return _printerPclTotalImpressions; }
            set { _printerPclTotalImpressions = value; PrinterPclTotalImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterPclTotalImpressionsSpecified;

        [XmlIgnore]
        public bool PrinterPclTotalImpressionsSupported
        {
            get { return PrinterPclTotalImpressionsSpecified; }
        }

        private int _printerPsTotalImpressions;

        public int PrinterPsTotalImpressions
        {
            get { return _printerPsTotalImpressions; }
            set { _printerPsTotalImpressions = value; PrinterPsTotalImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterPsTotalImpressionsSpecified;

        [XmlIgnore]
        public bool PrinterPsTotalImpressionsSupported
        {
            get { return PrinterPsTotalImpressionsSpecified; }
        }

        /// <summary>
        /// Also has no Supported property, so PrinterTotalImpressionsSpecified is its only presence
        /// test; the class does not add the per-language or colour and monochrome counts into it.
        /// </summary>
        private int _printerTotalImpressions;

        public int PrinterTotalImpressions
        {
            get { return _printerTotalImpressions; }
            set { _printerTotalImpressions = value; PrinterTotalImpressionsSpecified = true; }
        }

        [XmlIgnore]
        public bool PrinterTotalImpressionsSpecified;

        /// <summary>
        /// The ScanApplication and ScanEngine counters are stored side by side; nothing here
        /// relates one pair to the other.
        /// </summary>
        private int _scanApplicationAdfImages;

        public int ScanApplicationAdfImages
        {
            get { return _scanApplicationAdfImages; }
            set { _scanApplicationAdfImages = value; ScanApplicationAdfImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool ScanApplicationAdfImagesSpecified;

        [XmlIgnore]
        public bool ScanApplicationAdfImagesSupported
        {
            get { return ScanApplicationAdfImagesSpecified; }
        }

        private int _scanApplicationFlatbedImages;

        public int ScanApplicationFlatbedImages
        {
            get { return _scanApplicationFlatbedImages; }
            set { _scanApplicationFlatbedImages = value; ScanApplicationFlatbedImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool ScanApplicationFlatbedImagesSpecified;

        [XmlIgnore]
        public bool ScanApplicationFlatbedImagesSupported
        {
            get { return ScanApplicationFlatbedImagesSpecified; }
        }

        private int _scanEngineAdfImages;

        public int ScanEngineAdfImages
        {
            get { return _scanEngineAdfImages; }
            set { _scanEngineAdfImages = value; ScanEngineAdfImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool ScanEngineAdfImagesSpecified;

        [XmlIgnore]
        public bool ScanEngineAdfImagesSupported
        {
            get { return ScanEngineAdfImagesSpecified; }
        }

        private int _scanEngineFlatbedImages;

        public int ScanEngineFlatbedImages
        {
            get { return _scanEngineFlatbedImages; }
            set { _scanEngineFlatbedImages = value; ScanEngineFlatbedImagesSpecified = true; }
        }

        [XmlIgnore]
        public bool ScanEngineFlatbedImagesSpecified;

        [XmlIgnore]
        public bool ScanEngineFlatbedImagesSupported
        {
            get { return ScanEngineFlatbedImagesSpecified; }
        }

        /// <summary>
        /// This is the last flat counter; ConsumableUsage below repeats the value-and-flag pairing
        /// for each cartridge.
        /// </summary>
        private int _scanEngineJamEvents;

        public int ScanEngineJamEvents
        {
            get { return _scanEngineJamEvents; }
            set { _scanEngineJamEvents = value; ScanEngineJamEventsSpecified = true; }
        }

        [XmlIgnore]
        public bool ScanEngineJamEventsSpecified;

        [XmlIgnore]
        public bool ScanEngineJamEventsSupported
        {
            get { return ScanEngineJamEventsSpecified; }
        }

        /// <summary>
        /// The use of each cartridge, named by its colour (Black, Cyan, Magenta, Yellow).
        /// </summary>
        [XmlElement("ConsumableUsage")]
        public ConsumableUsage[] ConsumableUsages { get; set; }

        /// <summary>
        /// The use of one cartridge.
        /// </summary>
        public class ConsumableUsage
        {
            /// <summary>
            /// Backing values of the four flagged cartridge counters; each reads 0 until assigned.
            /// </summary>
            private int _totalImpressions;
            private int _estimatedPagesRemaining;
            private int _eightToTwelve;
            private int _twelveToOneHundred;

            /// <summary>
            /// The key that Usage matches on, compared with ==, so case and spacing must agree
            /// exactly: "black" does not find a record marked "Black".
            /// </summary>
            public string MarkerColor { get; set; }

            /// <summary>
            /// Its flag decides whether ConsumableTotalImpressions returns this value or throws.
            /// </summary>
            public int TotalImpressions
            {
                get { return _totalImpressions; }
                set { _totalImpressions = value; TotalImpressionsSpecified = true; }
            }

            /// <summary>
            /// An auto-property here, not a field as in the outer class; XmlSerializer honours the
            /// Specified pattern on either.
            /// </summary>
            [XmlIgnore]
            public bool TotalImpressionsSpecified { get; set; }

            /// <summary>
            /// Its flag is exposed per colour by ConsumableEstimatedPagesRemainingSpecified, which
            /// is the way to tell a real 0 from a missing value.
            /// </summary>
            public int EstimatedPagesRemaining
            {
                get { return _estimatedPagesRemaining; }
                set { _estimatedPagesRemaining = value; EstimatedPagesRemainingSpecified = true; }
            }

            [XmlIgnore]
            public bool EstimatedPagesRemainingSpecified { get; set; }

            /// <summary>
            /// Kept as text with no flag; it is null when the document lacks it, and it is never
            /// parsed here.
            /// </summary>
            public string AverageLifetimeFivePercentCoverageImpressions { get; set; }

            /// <summary>
            /// Neither saturation counter has a per-colour Specified query, so through the outer
            /// accessors an unset value and a real 0 both read 0.
            /// </summary>
            public int GreaterThanEightToTwelvePercentSaturatedImpressions
            {
                get { return _eightToTwelve; }
                set { _eightToTwelve = value; GreaterThanEightToTwelvePercentSaturatedImpressionsSpecified = true; }
            }

            [XmlIgnore]
            public bool GreaterThanEightToTwelvePercentSaturatedImpressionsSpecified { get; set; }

            public int GreaterThanTwelveToOneHundredPercentSaturatedImpressions
            {
                get { return _twelveToOneHundred; }
                set { _twelveToOneHundred = value; GreaterThanTwelveToOneHundredPercentSaturatedImpressionsSpecified = true; }
            }

            [XmlIgnore]
            public bool GreaterThanTwelveToOneHundredPercentSaturatedImpressionsSpecified { get; set; }
        }

        /// <summary>
        /// The pages a cartridge has printed; throws when the document has no use of it.
        /// </summary>
        public int ConsumableTotalImpressions(string markerColor)
        {
            ConsumableUsage usage = Usage(markerColor);
            // Example: with a Black record holding TotalImpressions 1200, "Black" returns 1200; a
            // Cyan record without the element, or no Cyan record at all, throws an
            // InvalidOperationException whose message names Cyan.
            if (usage == null || !usage.TotalImpressionsSpecified)
            {
                throw new InvalidOperationException("No total impressions for the " + markerColor + " cartridge");
            }
            return usage.TotalImpressions;
        }

        /// <summary>
        /// Checks for the record first, so a missing colour gives false rather than an exception;
        /// call this before ConsumableEstimatedPagesRemaining to tell 0 apart from no data.
        /// </summary>
        public bool ConsumableEstimatedPagesRemainingSpecified(string markerColor)
        {
            ConsumableUsage usage = Usage(markerColor);
            return usage != null && usage.EstimatedPagesRemainingSpecified;
        }

        /// <summary>
        /// Returns 0 both when no record matches and when the record lacks the value, because the
        /// flag is not checked here.
        /// </summary>
        public int ConsumableEstimatedPagesRemaining(string markerColor)
        {
            ConsumableUsage usage = Usage(markerColor);
            return usage == null ? 0 : usage.EstimatedPagesRemaining;
        }

        /// <summary>
        /// Gives null alike for a missing record and for a missing element.
        /// </summary>
        public string ConsumableAverageLifetimeFivePercentCoverageImpressions(string markerColor)
        {
            ConsumableUsage usage = Usage(markerColor);
            return usage == null ? null : usage.AverageLifetimeFivePercentCoverageImpressions;
        }

        /// <summary>
        /// Gives 0 when the colour is absent, and callers cannot tell that case from a real count
        /// of 0 through these accessors.
        /// </summary>
        public int ConsumableGreaterThanEightToTwelvePercentSaturatedImpressions(string markerColor)
        {
            ConsumableUsage usage = Usage(markerColor);
            return usage == null ? 0 : usage.GreaterThanEightToTwelvePercentSaturatedImpressions;
        }

        /// <summary>
        /// Falls back to 0 exactly as the eight-to-twelve method does.
        /// </summary>
        public int ConsumableGreaterThanTwelveToOneHundredPercentSaturatedImpressions(string markerColor)
        {
            ConsumableUsage usage = Usage(markerColor);
            return usage == null ? 0 : usage.GreaterThanTwelveToOneHundredPercentSaturatedImpressions;
        }

        /// <summary>
        /// Linear search that returns the first record whose MarkerColor equals markerColor, so
        /// with duplicate colours the later records are never reached. A null ConsumableUsages is
        /// treated as empty and gives null. A null markerColor matches only a record whose
        /// MarkerColor is also null.
        /// </summary>
        private ConsumableUsage Usage(string markerColor)
        {
            foreach (ConsumableUsage usage in ConsumableUsages ?? new ConsumableUsage[0])
            {
                if (usage.MarkerColor == markerColor)
                {
                    return usage;
                }
            }
            return null;
        }
    }
}
