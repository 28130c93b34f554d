namespace Com.HP.App.Device.DeviceSearch
{
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DeviceObject {
        
        private string assemblyField;
        
        private string classField;
        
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
        public string @class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devices.example/schemas/imaging/con/devicesimulator/2010/04/29")]
    public enum RegistryType {
        
        @string,
        
        multiString,
        
        dWord,
        
        binary,
        
        sz = @string,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DeviceGroup {
        
        private DeviceObject deviceObjectField;
        
        private string[] driverNamesField;
        
        private string[] modelNamesField;
        
        private DeviceType typeField;
        
        public DeviceObject DeviceObject {
            get {
                return this.deviceObjectField;
            }
            set {
                this.deviceObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DriverName", IsNullable=false)]
        public string[] DriverNames {
            get {
                return this.driverNamesField;
            }
            set {
                this.driverNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ModelName", IsNullable=false)]
        public string[] ModelNames {
            get {
                return this.modelNamesField;
            }
            set {
                this.modelNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum DeviceType {
        
        plsxml,
        
        ledm,
        
        wsstar,
        
        thirdparty1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SupportedDeviceList {
        
        private DeviceGroup[] deviceGroupField;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceGroup")]
        public DeviceGroup[] DeviceGroup {
            get {
                return this.deviceGroupField;
            }
            set {
                this.deviceGroupField = value;
            }
        }
    }
}
