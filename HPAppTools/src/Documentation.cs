namespace Com.HP.App.HPAppTools {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Documentation {
        
        private DocumentationUserGuide userGuideField;

        private DocumentationSuppliesGuide suppliesGuideField;

        private DocumentationReadme readmeField;
        
        private AnimationList[] animationsField;

        private DocumentationFrameworkDocument frameworkDocumentField;

        private DocumentationMediaGuide mediaGuideField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationUserGuide UserGuide {
            get {
                return this.userGuideField;
            }
            set {
                this.userGuideField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationSuppliesGuide SuppliesGuide {
            get {
                return this.suppliesGuideField;
            }
            set {
                this.suppliesGuideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationReadme Readme {
            get {
                return this.readmeField;
            }
            set {
                this.readmeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AnimationList", IsNullable=false)]
        public AnimationList[] Animations {
            get {
                return this.animationsField;
            }
            set {
                this.animationsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationFrameworkDocument FrameworkDocument {
            get {
                return this.frameworkDocumentField;
            }
            set {
                this.frameworkDocumentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentationMediaGuide MediaGuide {
            get {
                return this.mediaGuideField;
            }
            set {
                this.mediaGuideField = value;
            }
        }
    }
}
