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
    public class SetRegistryInfo {
        private RegKey[] regKeyField;

        /// <remarks/>
        [XmlElement("RegKey")]
        public RegKey[] RegKey {
            get {
                return this.regKeyField;
            }
            set {
                this.regKeyField = value;
            }
        }
    }
}
