namespace Com.HP.App.HPAppTools {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentationUserGuide {
        
        private DocumentationUserGuideUGNames uGNamesField;
        
        private DocumentationUserGuideTopic[] topicsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationUserGuideUGNames UGNames {
            get {
                return this.uGNamesField;
            }
            set {
                this.uGNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Topic", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public DocumentationUserGuideTopic[] Topics {
            get {
                return this.topicsField;
            }
            set {
                this.topicsField = value;
            }
        }
    }
}
