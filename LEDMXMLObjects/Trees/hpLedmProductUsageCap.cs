/*
 * Defines a usage-capability document object with no members of its own; each constructor only
 * forwards its arguments to the matching LowEndDataModel constructor.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The usage counter capabilities (ProductUsageCap).
    /// </summary>
    public class hpLedmProductUsageCap : LowEndDataModel
    {
        public hpLedmProductUsageCap()
        {
        }

        public hpLedmProductUsageCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        /// <summary>
        /// The byte and string forms differ only in the form of the XML handed on with the
        /// discovery tree.
        /// </summary>
        public hpLedmProductUsageCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmProductUsageCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }



    }
}
