namespace Com.HP.App.HPAppTools {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentationSuppliesGuide {
        
        private DocumentationSuppliesGuideSGNames sGNamesField;
        
        private DocumentationSuppliesGuideTopic[] topicsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationSuppliesGuideSGNames SGNames {
            get {
                return this.sGNamesField;
            }
            set {
                this.sGNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Topic", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public DocumentationSuppliesGuideTopic[] Topics {
            get {
                return this.topicsField;
            }
            set {
                this.topicsField = value;
            }
        }
    }
}
