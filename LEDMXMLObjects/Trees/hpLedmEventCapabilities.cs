/*
 * Models the printer's event capabilities document for XmlSerializer: whether subscription lists
 * are supported, and which qualified and unqualified event categories can be subscribed to.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The events the printer can report to a subscriber (EventCapabilities).
    /// </summary>
    public class hpLedmEventCapabilities : LowEndDataModel
    {
        public hpLedmEventCapabilities()
        {
        }

        public hpLedmEventCapabilities(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmEventCapabilities(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmEventCapabilities(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        private bool _isEventSubscribeListSupported;

        /// <summary>
        /// Setting this raises the public field IsEventSubscribeListSupportedSpecified, which the
        /// serializer checks before writing the element; if never set, it is omitted and reads as
        /// false.
        /// </summary>
        public bool IsEventSubscribeListSupported
        {
            get { return _isEventSubscribeListSupported; }
            set { _isEventSubscribeListSupported = value; IsEventSubscribeListSupportedSpecified = true; }
        }

        [XmlIgnore]
        public bool IsEventSubscribeListSupportedSpecified;

        /// <summary>
        /// Wrapped list holding one Category element per event category.
        /// </summary>
        [XmlArrayItem("Category")]
        public Eventing.Category[] SupportedEventList { get; set; }

        [XmlArrayItem("UnqualifiedCategory")]
        public Eventing.UnqualifiedCategory[] SupportedUnqualifiedEventList { get; set; }
    }
}
