// Written for this project: stands in for the missing xsd.exe class PageType of the view file
// (<model>_ui_config.xml) and its content and password-page types; members are those
// ViewProcessor and Alerts and FrameworkUI read.
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    /// <summary>
    /// A page: its name, the class that shows it and the password form that guards it. In the
    /// tree of a display context only the name is given; the page list holds the whole page.
    /// </summary>
    public class PageType {

        public PageTypeContent Content;

        public PageTypePasswordPage PasswordPage;

        [XmlAttribute()]
        public string name;
    }

    /// <summary>
    /// The page's class (full name as text) in an assembly, and which constructor arguments it
    /// takes; pageName names the page a "DefaultPage" opens.
    /// </summary>
    public class PageTypeContent {

        [XmlAttribute()]
        public string assembly;

        [XmlAttribute()]
        public bool needDevice;

        [XmlIgnore()]
        public bool needDeviceSpecified;

        [XmlAttribute()]
        public bool needStartupModules;

        [XmlIgnore()]
        public bool needStartupModulesSpecified;

        [XmlAttribute()]
        public string pageName;

        [XmlText()]
        public string Value;
    }

    /// <summary>
    /// The password form's class (full name as text) in an assembly.
    /// </summary>
    public class PageTypePasswordPage {

        [XmlAttribute()]
        public string assembly;

        [XmlText()]
        public string Value;
    }
}
