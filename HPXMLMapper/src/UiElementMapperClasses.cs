namespace Com.HP.HPXML.Mapper {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UiElementMapperClasses {
        
        private UiElementMapperClass[] uiElementMapperClassField;
        
        [System.Xml.Serialization.XmlElementAttribute("UiElementMapperClass")]
        public UiElementMapperClass[] UiElementMapperClass {
            get {
                return this.uiElementMapperClassField;
            }
            set {
                this.uiElementMapperClassField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UiElementMapperClass {
        
        private string classNameField;
        
        private string nameField;

        private string assemblyField;

        private UiElementMapperClassDataModel dataModelField;
        
        public string ClassName {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
            }
        }
        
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
        public string assembly {
            get {
                return this.assemblyField;
            }
            set {
                this.assemblyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UiElementMapperClassDataModel dataModel {
            get {
                return this.dataModelField;
            }
            set {
                this.dataModelField = value;
            }
        }
    }
}
