using System;

namespace Com.HP.App.Alerts {
	
	
	/// <summary>
	/// A block of ignored codes for the models of its comma-separated name: Value entries, or else StringValue entries.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class AlertEventIgnoreCodesModel {
		
		private AlertEventIgnoreCodesModelValue[] valueField;
		
		private AlertEventIgnoreCodesModelStringValue[] stringValueField;
		
		private string nameField;
		
		[System.Xml.Serialization.XmlElementAttribute("Value")]
		public AlertEventIgnoreCodesModelValue[] Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("StringValue")]
		public AlertEventIgnoreCodesModelStringValue[] StringValue {
			get {
				return this.stringValueField;
			}
			set {
				this.stringValueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
	}
}
