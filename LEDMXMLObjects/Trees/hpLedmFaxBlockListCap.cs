/*
 * Maps the FaxBlockListCap document, which carries one value, BlockedFaxNumbersStringLength. The
 * int is paired with a Specified flag that XmlSerializer consults, so the element is written only
 * once the property has been assigned, by code or by parsing.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The junk-fax block list capabilities (FaxBlockListCap).
    /// </summary>
    public class hpLedmFaxBlockListCap : LowEndDataModel
    {
        public hpLedmFaxBlockListCap()
        {
        }

        public hpLedmFaxBlockListCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxBlockListCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxBlockListCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        private int _blockedFaxNumbersStringLength;

        public int BlockedFaxNumbersStringLength
        {
            get { return _blockedFaxNumbersStringLength; }
            // Assigning any value, including 0, raises the flag, so an explicit 0 is written.
            set { _blockedFaxNumbersStringLength = value; BlockedFaxNumbersStringLengthSpecified = true; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML; XmlSerializer sets it when the element is
        /// parsed and reads it before writing.
        /// </summary>
        [XmlIgnore]
        public bool BlockedFaxNumbersStringLengthSpecified;


    }
}
