/*
 * Holds the security capability values: a password length with its Specified flag and a list of
 * supported password encodings. Its constructors forward their arguments to LowEndDataModel.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The security capabilities: password length and encodings (SecurityCap).
    /// </summary>
    public class hpLedmSecurityCap : LowEndDataModel
    {
        public hpLedmSecurityCap()
        {
        }

        public hpLedmSecurityCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmSecurityCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmSecurityCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        private int _passwordStringLength;

        /// <summary>
        /// Assigning raises PasswordStringLengthSpecified, so 0 with the flag false means no length
        /// was given.
        /// </summary>
        public int PasswordStringLength
        {
            get { return _passwordStringLength; }
            set { _passwordStringLength = value; PasswordStringLengthSpecified = true; }
        }

        [XmlIgnore]
        public bool PasswordStringLengthSpecified;

        /// <summary>
        /// XmlArrayItem makes XmlSerializer read a PasswordEncodingSupport element that wraps
        /// PasswordEncoding children; each child's text must be exactly one of the enum names,
        /// clearText or base64.
        /// </summary>
        [XmlArrayItem("PasswordEncoding")]
        public Security.Encoding[] PasswordEncodingSupport { get; set; }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects.Security
{
    /// <summary>
    /// How a password is sent to the printer.
    /// </summary>
    public enum Encoding
    {
        clearText,
        base64
    }
}
