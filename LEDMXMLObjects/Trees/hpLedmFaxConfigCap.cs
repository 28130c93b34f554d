/*
 * Maps the fax capability document, which lists the values the printer accepts for each fax
 * setting. Each string array is written as a wrapper element named after the property, holding
 * repeated items; for example, AnswerModeSupport contains AnswerMode elements, and a null array
 * writes no wrapper. The one bool, SendConfirmNumberSupported, uses a Specified flag that its
 * setter raises.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax capabilities: the values each fax setting takes (FaxConfigCap).
    /// </summary>
    public class hpLedmFaxConfigCap : LowEndDataModel
    {
        public hpLedmFaxConfigCap()
        {
        }

        public hpLedmFaxConfigCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxConfigCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxConfigCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// Values are kept as plain strings rather than enums, so whatever text the printer lists
        /// is preserved.
        /// </summary>
        [XmlArrayItem("AnswerMode")]
        public string[] AnswerModeSupport { get; set; }

        [XmlArrayItem("DialingMode")]
        public string[] DialingModeSupport { get; set; }

        [XmlArrayItem("DistinctiveRing")]
        public string[] DistinctiveRingSupport { get; set; }

        [XmlArrayItem("FaxGlassPageSize")]
        public string[] FaxGlassPageSizeSupport { get; set; }

        [XmlArrayItem("FaxSendResolution")]
        public string[] FaxSendResolutionSupport { get; set; }

        private bool _sendConfirmNumberSupported;

        /// <summary>
        /// Because the setter raises the flag, assigning false still writes the element with false.
        /// </summary>
        public bool SendConfirmNumberSupported
        {
            get { return _sendConfirmNumberSupported; }
            set { _sendConfirmNumberSupported = value; SendConfirmNumberSupportedSpecified = true; }
        }

        /// <summary>
        /// After parsing, false here means the element was absent, which differs from a stated
        /// false.
        /// </summary>
        [XmlIgnore]
        public bool SendConfirmNumberSupportedSpecified;

        [XmlArrayItem("SystemAutoPrintConfirmation")]
        public string[] SystemAutoPrintConfirmationSupport { get; set; }

        [XmlArrayItem("SystemAutoPrintError")]
        public string[] SystemAutoPrintErrorSupport { get; set; }

        [XmlArrayItem("SystemAutoPrintT30Trace")]
        public string[] SystemAutoPrintT30TraceSupport { get; set; }

        [XmlArrayItem("SystemModemVolume")]
        public string[] SystemModemVolumeSupport { get; set; }

        [XmlArrayItem("SystemRingerVolume")]
        public string[] SystemRingerVolumeSupport { get; set; }

        [XmlArrayItem("SystemSpeed")]
        public string[] SystemSpeedSupport { get; set; }


    }
}
