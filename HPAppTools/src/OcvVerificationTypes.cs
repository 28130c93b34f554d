/*
 * Maps an XML document for XmlSerializer. The root lists Model elements, each with a name
 * attribute. Each model holds Value elements with name, dataType and reverseSSN attributes and the
 * element text as Value.
 */
using System.Xml.Serialization;

namespace Com.HP.App.HPAppTools {
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public class OcvVerificationTypes {
		[XmlElement("Model")]
		public OcvVerificationTypesModel[] Model;
	}

	public class OcvVerificationTypesModel {
		[XmlElement("Value")]
		public OcvVerificationTypesModelValue[] Value;
		[XmlAttribute]
		public string name;
	}

	public class OcvVerificationTypesModelValue{
		[XmlAttribute]
		public string name;
		[XmlAttribute]
		public string dataType;
		[XmlAttribute]
		public bool reverseSSN;
		[XmlText]
		public string Value;
	}
}
