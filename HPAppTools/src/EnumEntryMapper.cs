using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Looks up strings for a field value on a generated object by field name, through reflection.
	/// </summary>
	public class EnumEntryMapper
	{
		DeviceStringMap _dsm = null;
		StringFactory _sf = null;

		/// <summary>
		/// Both references stay null; GetSupportType then returns an explanatory message string
		/// rather than null.
		/// </summary>
		public EnumEntryMapper()
		{
		}

		/// <summary>
		/// This constructor requires the caller to pass in an already-filled StringFactory and
		/// DeviceStringMap since the EnumEntryMapper class doesn't know where the strings are!
		/// </summary>
		/// <param name="sf">A string factory which can later return device strings</param>
		/// <param name="dsm">A device string map which can later return device string identifiers</param>
		public EnumEntryMapper(Com.HP.App.HPToolkit.StringFactory sf, DeviceStringMap dsm)
		{
			//This map is used to find the localized strings that relate to the xml string
			// because the Unicode string stuff won't work in an Enum w/ vc#.  For more information see 
			// the API Spec, the FAQ or PrinterControl strings.xml.
			_sf = sf;
			_dsm = dsm;
		}
	
		/// <summary>
		/// This method can be used for selected enum items which have 1x1 mapping.
		/// (This means there is one unique enum which is mapped to on unique string)
		/// It will spit out the right xml equivalent value for each particular enum property.
		/// </summary>
		public string GetSupportType(ValueType selectedItem, object entryObject, bool localize)
		{
			string name = null;
			string result = null;
			if (entryObject != null)
			{
				MemberInfo[] members = entryObject.GetType().GetMembers();
				foreach (MemberInfo member in members)
				{
					//reset the enum flag to a null value
					ValueType enumFlags = null;

					// get the member name
					name = member.Name;

					//get the member type
					MemberTypes memberType = member.MemberType;

					// set the value used for comparison
					if (memberType == MemberTypes.Field)
					{
						FieldInfo fieldInfo = (FieldInfo)member;
						if (fieldInfo.FieldType.Equals(typeof(sbyte)))
						{
							enumFlags = (sbyte)fieldInfo.GetValue(entryObject);
						}
						else if (fieldInfo.FieldType.Equals(typeof(short)))
						{
							enumFlags = (short)fieldInfo.GetValue(entryObject);
						}
						else if (fieldInfo.FieldType.Equals(typeof(int)))
						{
							enumFlags = (int)fieldInfo.GetValue(entryObject);
						}

						// compare the selected list item to the enums
						if (selectedItem.Equals(enumFlags))
						{
							if (!localize)
							{
								if (_dsm != null)
									result = _dsm[name];	//returns the string id
								else
									result = "cannot use this method without setting DeviceStringMap reference in the constructor";
							}
							else
							{
								if (_sf != null)
									result = _sf.GetString(_dsm[name]);	//returns the localized string
								else
									result = "cannot use this method without setting StringFactory reference in the constructor";
							}
							// done
							break;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method spits out xml equivalent to enums.  Special case for when enum items are present;
		/// It checks for the Specified value.  If that is true, it outputs the xml values.
		/// </summary>
		public string GetDeviceStatusSupportType(ValueType selectedItem, object entryObject, string extension)
		{
			string name = null;
			string result = null;
			if (entryObject != null)
			{
				MemberInfo[] members = entryObject.GetType().GetMembers();
				foreach (MemberInfo member in members)
				{
					ValueType enumFlags = null;

					// get the member name
					name = member.Name;

					//get the member type
					MemberTypes memberType = member.MemberType;

					// set the value used for comparison
					if (memberType == MemberTypes.Field)
					{
						FieldInfo fi = (FieldInfo)member;

						// if there's a corresponding Specified attribute, check to
						// ensure that it is true before comparing the value
						if (!(IsFieldPresent(fi, entryObject)))
						{
							// A value that is flagged absent must not match even if its stored
							// value equals selectedItem.
							continue;
						}

						if (fi.FieldType.Equals(typeof(sbyte)))
						{
							enumFlags = (sbyte)fi.GetValue(entryObject);
						}
						else if (fi.FieldType.Equals(typeof(short)))
						{
							enumFlags = (short)fi.GetValue(entryObject);
						}
						



						// compare the selected list item to the enums
						if (selectedItem.Equals(enumFlags))
						{
							if (this._sf != null && _dsm != null)
								result = this._sf.GetString(_dsm[name + extension]);
							else
								result = "cannot use this method without setting StringFactory and DeviceStringMap reference in the constructor";
							// done
							break;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method determines whether an enum item is present or not.  It checks for the matching
		/// enum item name followed by the word "Specified," and returns whether or not that field is
		/// true or false.
		/// </summary>
		private bool IsFieldPresent(FieldInfo field, object entryObject)
		{
			bool specifiedField = false;

			// see if there is a corresponding Specified field
			FieldInfo[] fields = entryObject.GetType().GetFields();
			string name = null;
			foreach(FieldInfo fi in fields)
			{
				name = fi.Name;
				if(name.Equals(field.Name + "Specified"))
				{
					specifiedField = (bool)fi.GetValue(entryObject);
					if(specifiedField)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			return true;
		}
		//Recursive Method
		//Gets the xml value of the device status enum item
		
		public string GetDeviceStatusXmlValue(ValueType selectedItem, object entryObject, FieldInfo[] fields)
		{
			string deviceStatusName = null;
			ValueType enumFlags = null;
			foreach(FieldInfo fi in fields)
			{
				enumFlags = null;
				string name = fi.Name;
				Type fiType = fi.FieldType;

				//match up the items
				if(entryObject != null)
				{
					//see if the field type is a value type
					//value types are the bottom of the tree
					if(fiType.IsSubclassOf(typeof(System.ValueType)) || fiType.Equals(typeof(string)))
					{
						//assign the enumFlag
						if(fiType.Equals(typeof(sbyte)))
						{
							enumFlags = (sbyte)fi.GetValue(entryObject);
						}
						else if(fiType.Equals(typeof(short)))
						{
							enumFlags = (short)fi.GetValue(entryObject);
						}
					}
					else
					{
						//if the field type is not a value type, then recursively check it!
						deviceStatusName = null;
						FieldInfo[] theFields = fiType.GetFields();
						// The field value is read by name, but the recursion walks the fields of
						// the declared type, so fields that exist only on a derived runtime type
						// are not searched.
						object theObj = entryObject.GetType().InvokeMember(name, BindingFlags.GetField, null, entryObject, null);
						deviceStatusName = GetDeviceStatusXmlValue(selectedItem, theObj, theFields);
						// A hit inside a nested object ends the whole search immediately.
						if(deviceStatusName != null)
							return deviceStatusName;
					}

					//compare the selectedListItem to the enums
					if(selectedItem.Equals(enumFlags))
					{
						// Fields of other value types, such as int or bool, leave enumFlags null
						// and never match.
						deviceStatusName = name;
						break;
					}
				}
			}
			return deviceStatusName;
		}

		//Recursive Method
		//Gets the xml parent of the device status enum item
		public string GetParentXmlValue(ValueType selectedItem, object entryObject, FieldInfo[] fields)
		{
			string deviceStatusParent = null;
			ValueType enumFlags = null;
			foreach(FieldInfo fi in fields)
			{
				enumFlags = null;
				string name = fi.Name;
				Type fiType = fi.FieldType;

				//match up the items
				if(entryObject != null)
				{
					//see if the field type is a value type
					//value types are the bottom of the tree
					if(fiType.IsSubclassOf(typeof(System.ValueType)) || fiType.Equals(typeof(string)))
					{
						//assign the enumFlag
						if(fiType.Equals(typeof(sbyte)))
						{
							enumFlags = (sbyte)fi.GetValue(entryObject);
						}
						else if(fiType.Equals(typeof(short)))
						{
							enumFlags = (short)fi.GetValue(entryObject);
						}
					}
					else
					{
						//if the field type is not a value type, then recursively check it!
						deviceStatusParent = null;
						FieldInfo[] theFields = fiType.GetFields();
						object theObj = entryObject.GetType().InvokeMember(name, BindingFlags.GetField, null, entryObject, null);
						deviceStatusParent = GetParentXmlValue(selectedItem, theObj, theFields);
						if(deviceStatusParent != null)
							return deviceStatusParent;
					}

					//compare the selectedListItem to the enums
					if(selectedItem.Equals(enumFlags))
					{
						// DeclaringType is the class that declares the field; for an inherited
						// field that is the base class, not the object's runtime type.
						deviceStatusParent = fi.DeclaringType.Name;
						break;
					}
				}
			}
			return deviceStatusParent;
		}
	}
}
