/*
 * Holds the two log capability values a device reports, ClearColorUsageJobLogUrl and
 * EventLogMaxSize, both kept as strings with no parsing or checking. The parameterless constructor
 * serves XmlSerializer; the others hand their arguments to LowEndDataModel unchanged.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The log capabilities (ProductLogsCap).
    /// </summary>
    public class hpLedmProductLogsCap : LowEndDataModel
    {
        public hpLedmProductLogsCap()
        {
        }

        public hpLedmProductLogsCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmProductLogsCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductLogsCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public string ClearColorUsageJobLogUrl { get; set; }

        public string EventLogMaxSize { get; set; }

        public const string TagName = "hpLedmProductLogsCap";


    }
}
