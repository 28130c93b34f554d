// Written for this project: stands in for the missing xsd.exe class DocumentationUserGuideTopic of the documentation list
// (<model>_docList.xml, root Documentation); members are those DocumentationList reads.
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentationUserGuideTopic {
        
        private string nameField;

        private string keyField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
}
