/*
 * Binds the printer's FaxActivityLogCap document; the class adds no members of its own, so its
 * four constructors only pass the optional discovery tree and the XML, as bytes or text, to
 * LowEndDataModel.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax activity log capabilities (FaxActivityLogCap).
    /// </summary>
    public class hpLedmFaxActivityLogCap : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless form to create the object.
        /// </summary>
        public hpLedmFaxActivityLogCap()
        {
        }

        public hpLedmFaxActivityLogCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxActivityLogCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxActivityLogCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }



    }
}
