using System.Xml.Serialization;
using System;

namespace Com.HP.App.Alerts.HelpAndLearnCenter
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27", IsNullable = false)]
    public class AlertHelpLinks
    {

        private string productSeriesNameField;

        private string helpAppSubPathField;

        private AlertLink[] alertInfoField;

        public string ProductSeriesName
        {
            get
            {
                return this.productSeriesNameField;
            }
            set
            {
                this.productSeriesNameField = value;
            }
        }

        public string HelpAppSubPath
        {
            get
            {
                return this.helpAppSubPathField;
            }
            set
            {
                this.helpAppSubPathField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public AlertLink[] AlertInfo
        {
            get
            {
                return this.alertInfoField;
            }
            set
            {
                this.alertInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27", IsNullable = false)]
    public class AlertLink
    {

        private string lEDMAlertID_LocationField;

        private string pathToHLCField;

        private string hLCArgsField;

        private string pathToWebField;

        public string LEDMAlertID_Location
        {
            get
            {
                return this.lEDMAlertID_LocationField;
            }
            set
            {
                this.lEDMAlertID_LocationField = value;
            }
        }

        public string PathToHLC
        {
            get
            {
                return this.pathToHLCField;
            }
            set
            {
                this.pathToHLCField = value;
            }
        }

        public string HLCArgs
        {
            get
            {
                return this.hLCArgsField;
            }
            set
            {
                this.hLCArgsField = value;
            }
        }

        public string PathToWeb
        {
            get
            {
                return this.pathToWebField;
            }
            set
            {
                this.pathToWebField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.hp.com/schemas/imaging/con/alerthelplinks/2009/10/27", IsNullable = false)]
    public class AlertInfo
    {

        private AlertLink[] alertLinkField;

        [System.Xml.Serialization.XmlElementAttribute("AlertLink")]
        public AlertLink[] AlertLink
        {
            get
            {
                return this.alertLinkField;
            }
            set
            {
                this.alertLinkField = value;
            }
        }
    }
}
