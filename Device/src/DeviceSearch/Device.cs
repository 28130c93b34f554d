namespace Com.HP.App.Device.DeviceSearch {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [XmlTypeAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/devicesimulator/2010/04/29")]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough]
    [XmlRootAttribute(Namespace="http://www.hp.com/schemas/imaging/con/devicesimulator/2010/04/29", IsNullable=false)]
    public class Device {
        private RegKey[] setRegistryInfoField;
        
        private string friendlyNameField;
        
        private string portNameField;
        
        private bool isSimulatedFieldSpecified;
        
        private bool isSimulatedField;

        /// <remarks/>
        [XmlArrayItemAttribute(IsNullable=false)]
        public RegKey[] SetRegistryInfo {
            get {
                return this.setRegistryInfoField;
            }
            set {
                this.setRegistryInfoField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public string friendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public string portName {
            get {
                return this.portNameField;
            }
            set {
                this.portNameField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute]
        public bool isSimulatedSpecified {
            get {
                return this.isSimulatedFieldSpecified;
            }
            set {
                this.isSimulatedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public bool isSimulated {
            get {
                return this.isSimulatedField;
            }
            set {
                this.isSimulatedField = value;
            }
        }
    }
}
