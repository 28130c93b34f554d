// Written for this project: stands in for the missing xsd.exe class DocumentationReadme of the documentation list
// (<model>_docList.xml, root Documentation); members are those DocumentationList reads.
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentationReadme {
        
        private DocumentationReadmeReadmeNames readmeNamesField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationReadmeReadmeNames ReadmeNames {
            get {
                return this.readmeNamesField;
            }
            set {
                this.readmeNamesField = value;
            }
        }
    }
}
