namespace Com.HP.App.Device.DeviceSearch
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DriverNames {
        
        private string[] driverNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DriverName")]
        public string[] DriverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
    }
}
