/*
 * Carries the printer's password setting as a single string; its constructors forward their
 * arguments to LowEndDataModel.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The security settings: the printer's password (SecurityDyn).
    /// </summary>
    public class hpLedmSecurityDyn : LowEndDataModel
    {
        public hpLedmSecurityDyn()
        {
        }

        public hpLedmSecurityDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmSecurityDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmSecurityDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// There is no Specified flag: null is the only sign that no Password was read or assigned.
        /// </summary>
        public string Password { get; set; }


    }
}
