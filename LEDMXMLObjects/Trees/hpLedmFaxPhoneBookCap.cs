/*
 * Maps the phone book capability document: two string-length limits with Specified flags, and
 * ranges for one-touch keys and phone book entries. The ranges bind as Range objects under the
 * element names NumOneTouchKeys and NumPhoneBookEntries. Same-named Hashtable properties, kept out
 * of the XML, convert them through Range.ToHashtable on every read.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax phone book capabilities (FaxPhoneBookCap).
    /// </summary>
    public class hpLedmFaxPhoneBookCap : LowEndDataModel
    {
        public hpLedmFaxPhoneBookCap()
        {
        }

        public hpLedmFaxPhoneBookCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxPhoneBookCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxPhoneBookCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        private int _nameStringLength;

        public int NameStringLength
        {
            get { return _nameStringLength; }
            set { _nameStringLength = value; NameStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool NameStringLengthSpecified;

        private int _phoneNumberStringLength;

        public int PhoneNumberStringLength
        {
            get { return _phoneNumberStringLength; }
            set { _phoneNumberStringLength = value; PhoneNumberStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool PhoneNumberStringLengthSpecified;

        /// <summary>
        /// XmlElement maps the element name onto this differently named property, which leaves
        /// NumOneTouchKeys free for the Hashtable view below.
        /// </summary>
        [XmlElement("NumOneTouchKeys")]
        public Range NumOneTouchKeysValue { get; set; }

        [XmlElement("NumPhoneBookEntries")]
        public Range NumPhoneBookEntriesValue { get; set; }

        [XmlIgnore]
        public Hashtable NumOneTouchKeys
        {
            // Nothing is cached, so a new NumOneTouchKeysValue shows at the next read.
            get { return Range.ToHashtable(NumOneTouchKeysValue); }
        }

        [XmlIgnore]
        public Hashtable NumPhoneBookEntries
        {
            get { return Range.ToHashtable(NumPhoneBookEntriesValue); }
        }
    }
}
