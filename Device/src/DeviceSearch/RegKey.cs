namespace Com.HP.App.Device.DeviceSearch {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    using Com.HP.App.HPTools.Registry;

    /// <remarks/>
    [System.SerializableAttribute]
    [XmlTypeAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/devicesimulator/2010/04/29")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.hp.com/schemas/imaging/con/devicesimulator/2010/04/29", IsNullable=false)]
    public class RegKey {
        private RegistryHive hiveField;
        
        private string pathField;
        
        private string keyField;
        
        private string[] valueField;
        
        private RegistryType typeField;

        /// <remarks/>
        public RegistryHive Hive {
            get {
                return this.hiveField;
            }
            set {
                this.hiveField = value;
            }
        }

        /// <remarks/>
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        /// <remarks/>
        [XmlElement("Value")]
        public string[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public RegistryType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
  }
}
