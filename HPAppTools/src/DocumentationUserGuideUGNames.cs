// Written for this project: stands in for the missing xsd.exe classes DocumentationUserGuideUGNames and DocumentationUserGuideUGNamesName of the documentation list
// (<model>_docList.xml, root Documentation); members are those DocumentationList reads.
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    /// <summary>
    /// Maps the documentation list's user guide names element: any number of Name children and a
    /// format attribute, with the element name given by the parent's declaration.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentationUserGuideUGNames {
        
        private DocumentationUserGuideUGNamesName[] nameField;

        private string formatField;

        /// <summary>
        /// Every Name child is added to this array in document order. A nil Name becomes a null
        /// entry, so readers must allow for nulls.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public DocumentationUserGuideUGNamesName[] Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <summary>
        /// The format attribute is kept as raw text, with no parsing or validation.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
    }

    /// <summary>
    /// Holds a single user guide name for one language.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentationUserGuideUGNamesName {
        
        private string languageField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <summary>
        /// The element's text fills Value, and its language attribute fills language. For example,
        /// &lt;Name language="fr"&gt;y&lt;/Name&gt; gives language "fr" and Value "y".
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
