// Written for this project: stands in for the missing xsd.exe classes of the view file
// (<model>_ui_config.xml, root UIConfiguration) that ViewProcessor deserializes; members are
// those ViewProcessor and Alerts and FrameworkUI read.
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
    /// <summary>
    /// A view file: the views per model, the pages, and the typed configuration values.
    /// </summary>
    [XmlRoot(Namespace="", IsNullable=false)]
    public class UIConfiguration {

        [XmlElement("ViewList")]
        public UIConfigurationViewList[] ViewList;

        [XmlArrayItem("Page", IsNullable=false)]
        public PageType[] PageList;

        [XmlArrayItem("Value", IsNullable=false)]
        public UIConfigurationValue[] ConfigurationList;
    }

    /// <summary>
    /// The views of the models named by modelName (a comma list); no modelName means all models.
    /// </summary>
    public class UIConfigurationViewList {

        [XmlElement("ViewDisplay")]
        public UIConfigurationViewDisplay[] ViewDisplay;

        [XmlAttribute()]
        public string modelName;
    }

    public class UIConfigurationViewDisplay {

        [XmlArrayItem("DisplayContext", IsNullable=false)]
        public UIConfigurationViewDisplayDisplayContext[] DisplayContextList;

        [XmlAttribute()]
        public string name;
    }

    /// <summary>
    /// A display context ("StandardDisplay", ...): its categories.
    /// </summary>
    public class UIConfigurationViewDisplayDisplayContext {

        [XmlElement("Category", typeof(UIConfigurationViewDisplayDisplayContextCategory))]
        public object[] Items;

        [XmlAttribute()]
        public string name;
    }

    /// <summary>
    /// A category: positions, or pages. The title is a string key.
    /// </summary>
    public class UIConfigurationViewDisplayDisplayContextCategory {

        [XmlElement("Position", typeof(UIConfigurationViewDisplayDisplayContextCategoryPosition))]
        [XmlElement("Page", typeof(PageType))]
        public object[] Items;

        [XmlAttribute()]
        public sbyte id;

        [XmlAttribute()]
        public string title;
    }

    /// <summary>
    /// A position: menus, or pages. The title is a string key.
    /// </summary>
    public class UIConfigurationViewDisplayDisplayContextCategoryPosition {

        [XmlElement("Menu", typeof(UIConfigurationViewDisplayDisplayContextCategoryPositionMenu))]
        [XmlElement("Page", typeof(PageType))]
        public object[] Items;

        [XmlAttribute()]
        public sbyte id;

        [XmlAttribute()]
        public string title;
    }

    public class UIConfigurationViewDisplayDisplayContextCategoryPositionMenu {

        public PageType Page;

        [XmlAttribute()]
        public sbyte id;

        [XmlAttribute()]
        public string title;
    }

    /// <summary>
    /// A configuration value: its name, its type (boolean, double, integer, short, byte or string)
    /// and its text.
    /// </summary>
    public class UIConfigurationValue {

        [XmlAttribute()]
        public string name;

        [XmlAttribute()]
        public string dataType;

        [XmlText()]
        public string Value;
    }
}
