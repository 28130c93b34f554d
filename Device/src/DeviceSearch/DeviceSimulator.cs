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
    public class DeviceSimulator {
        private Device[] deviceField;

        /// <remarks/>
        [XmlElement("Device")]
        public Device[] Device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
}
