using System;

namespace Com.HP.App.Alerts {
	
	
	/// <summary>
	/// The file AlertEventIgnoreCodesByModel.xml: the alert codes to ignore, in blocks per list of models.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class AlertEventIgnoreCodes {
		
		private AlertEventIgnoreCodesModel[] modelField;
		
		[System.Xml.Serialization.XmlElementAttribute("Model")]
		public AlertEventIgnoreCodesModel[] Model {
			get {
				return this.modelField;
			}
			set {
				this.modelField = value;
			}
		}
	}
}
