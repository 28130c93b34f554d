using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// A subscription to the printer's events, POSTed (or PUT) to its subscription list (EventSubscribe).
    /// </summary>
    public class hpLedmEventSubscribe : LowEndDataModel
    {
        public hpLedmEventSubscribe()
        {
        }

        public hpLedmEventSubscribe(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmEventSubscribe(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmEventSubscribe(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public string ClientPort { get; set; }

        public string ClientRelativeUrl { get; set; }

        public string IpAddress { get; set; }

        private bool _persistSubscription;

        public bool PersistSubscription
        {
            get { return _persistSubscription; }
            set { _persistSubscription = value; PersistSubscriptionSpecified = true; }
        }

        [XmlIgnore]
        public bool PersistSubscriptionSpecified;

        /// <summary>
        /// Whether the subscription names its protocol (not on a change of a subscription).
        /// </summary>
        [XmlIgnore]
        public bool ProtocolTypeSupported
        {
            get { return ProtocolTypeSpecified; }
            set { ProtocolTypeSpecified = value; }
        }

        public string RetryDuration { get; set; }

        public string UsbInterface { get; set; }

        private Eventing.ProtocolType _protocolType;

        public Eventing.ProtocolType ProtocolType
        {
            get { return _protocolType; }
            set { _protocolType = value; ProtocolTypeSpecified = true; }
        }

        [XmlIgnore]
        public bool ProtocolTypeSpecified;

        [XmlArrayItem("Category")]
        public Eventing.Category[] Events { get; set; }

        [XmlArrayItem("UnqualifiedCategory")]
        public Eventing.UnqualifiedCategory[] UnqualifiedEvents { get; set; }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects.Eventing
{
    /// <summary>
    /// How the printer delivers events to a subscriber.
    /// </summary>
    public enum ProtocolType
    {
        LedmHttpPushEvents,
        LedmHttpPushContextualAlerts,
        LedmUsbEvents,
        LedmUsbContextualAlerts
    }

    /// <summary>
    /// A kind of event, qualified by the document it concerns.
    /// </summary>
    public enum Category
    {
        ProductStatus,
        Consumables,
        Jobs,
        FaxUpload
    }

    /// <summary>
    /// A kind of event, for printers that do not qualify their events.
    /// </summary>
    public enum UnqualifiedCategory
    {
        StatusChange,
        ConsumableChange,
        JobChange,
        FaxChange
    }

    /// <summary>
    /// The events of a subscription: either qualified or unqualified categories.
    /// </summary>
    public class EventList
    {
        [XmlElement("Category")]
        public Category[] EventCategory { get; set; }

        [XmlElement("UnqualifiedCategory")]
        public UnqualifiedCategory[] UnqualifiedEventCategory { get; set; }
    }
}
