/*
 * Describes the XML shape that XmlSerializer reads into: an AlertHelpCodes root of repeated Model
 * elements, each with a name attribute and repeated Value elements carrying name and dataType
 * attributes.
 */
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AlertHelpCodes {
        
        [System.Xml.Serialization.XmlElementAttribute("Model")]
        public AlertHelpCodesModel[] Model;
    }

    public class AlertHelpCodesModel {
        
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public AlertHelpCodesModelValue[] Value;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    public class AlertHelpCodesModelValue {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dataType;
        
        /// <summary>
        /// Holds the Value element's own text content as a plain string, whatever dataType says.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
