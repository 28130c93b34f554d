// Written for this project: stands in for the missing XmlSerializer classes of
// AlertLinksNeededByCategory.xml (root AlertEventLinksNeeded); members are those
// AlertLinksNeededFinder reads.
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    /// <summary>
    /// The links an alert needs, by category (FraudInformation, OrderSupplies, SuppliesStatus,
    /// ReturnAndRecycling, SuppliesOffers).
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class AlertEventLinksNeeded {

        [XmlElement("Category")]
        public AlertEventLinksNeededCategory[] Category;
    }

    /// <summary>
    /// A category: its entries in the legacy Value form (status code names) or the LEDM
    /// StringValue form (alert ids).
    /// </summary>
    public class AlertEventLinksNeededCategory {

        [XmlElement("Value")]
        public AlertEventLinksNeededCategoryValue[] Value;

        [XmlElement("StringValue")]
        public AlertEventLinksNeededCategoryStringValue[] StringValue;

        [XmlAttribute()]
        public string name;
    }

    public class AlertEventLinksNeededCategoryValue {

        [XmlAttribute()]
        public string name;

        [XmlText()]
        public string Value;
    }

    public class AlertEventLinksNeededCategoryStringValue {

        [XmlAttribute()]
        public string name;

        [XmlText()]
        public string Value;
    }
}
