using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML.PLSXML.StaticTree;
using Com.HP.HPXML.Mapper;
using Com.HP.App.HPTools.HPDebug;

namespace BeldaFen
{
	/// <summary>
	/// Fills combo boxes with localized enum entries, boolean pairs or number ranges, and selects
	/// the entry matching the current value.
	/// </summary>
	public class ComboBoxEnumEntryMapper
	{
		#region -- instance variables

		ClientDevice _currentDevice;
		DeviceStringMap _dsm;
		StringFactory _resources;

		#endregion

		#region ---- Constructors

		// constructor - this should be used when the caller doesn't intend to use the local as part of processing
		public ComboBoxEnumEntryMapper(StringFactory resources)
		{
			_resources = resources;
		}

		// constructor - typically used when the calling application is utilizing a ServiceStatusControl to
		// process services.xml and to insure strings which are stored as "resource keys" are converted into
		// their localized equiavlent version prior to being stored in the combobox in the client application's
		// window.

		/// <summary>
		/// Store attributes of the current device into the ComboBoxEnumEntryMapper
		/// </summary>
		/// <param name="device">The instance of the current ClientDevice being manipulated</param>
		/// <param name="dsm">DeviceStringMap containing the translations of device-specific strings</param>
		public ComboBoxEnumEntryMapper(ClientDevice device, DeviceStringMap dsm, StringFactory resources)
		{
			_currentDevice = device;
			_dsm = dsm;
			_resources = resources;
		}

		#endregion

		#region ---- instance methods

		/// <summary>
		/// Fill specified combobox with using the data contained in specified arraylist and mark the matching
		/// item in the enumEntryList as "selected" in the combobox
		/// </summary>
		/// <param name="comboBox">The combobox whose items we will populate with enumEntryList</param>
		/// <param name="enumEntryList">List of EnumEntryItems</param>
		/// <param name="selectedItem">The string representing the value to select in combobox list
		///  once it is populated</param>
		public void ProcessComboBoxList(
			ComboBox comboBox,
			List<EnumerationListItem> enumEntryList,
			string selectedItem)
		{
			// Defaults to the first entry when nothing matches; an empty list makes SelectedIndex
			// 0 invalid and the set throws.
			int selectedIndex = 0;
			enumEntryList.ForEach(delegate(EnumerationListItem enumItem)
			{
				// Every entry is localized here, unlike the ArrayList overload which checks
				// item.localize.
				string localizedString = _resources.GetString(enumItem.itemString);

				// using "DisplayString" because overriding the ToString() method didn't seem to work
				// for finding it view the item when it was being viewed in a list for some
				// odd reason
				enumItem.DisplayString = localizedString;
				int tempIndex = comboBox.Items.Add(enumItem);
				// A null selectedItem throws here; with duplicate item strings the last match
				// wins.
				if (selectedItem.Equals(enumItem.itemString))
				{
					selectedIndex = tempIndex;
				}
			});

			comboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Fill specified combobox with using the data contained in specified arraylist and mark the matching
		/// item in the enumEntryList as "selected" in the combobox
		/// </summary>
		/// <param name="comboBox">The combobox whose items we will populate with enumEntryList</param>
		/// <param name="enumEntryList">List of EnumEntryItems</param>
		/// <param name="selectedItem">The integer (cast as string?) representing the value to select
		///  in combobox list once it is populated</param>
		public void ProcessComboBoxList(ComboBox comboBox, ArrayList enumEntryList, string selectedItem)
		{
			int selectedIndex = 0;
			for (int i = 0; i < enumEntryList.Count; i++ )
			{
				// Entries that are not EnumerationListItem are added as they are and can never
				// become the selected one.
				EnumerationListItem item = enumEntryList[i] as EnumerationListItem;

				// if the item isn't an EnumItemListEntry then just add it to the combobox and move
				// on to the next item in the arraylist.
				if (item == null)
				{
					// just add it to the combobox (we don't want processing to
					// consider it a selected item unless it was found to be equal to the
					// "selectedItem" value passed in)
					comboBox.Items.Add(enumEntryList[i]);
					continue;
				}

				string localizedString;

				// localize the item string only if the entry asks for it
				if (item.localize)
				{
					localizedString = _resources.GetString(item.itemString);
				}
				else
				{
					localizedString = item.itemString;
				}

				// using "DisplayString" because overriding the ToString() method didn't seem to work
				// for finding it view the item when it was being viewed in a list for some
				// odd reason
				item.DisplayString = localizedString;
				int tempIndex = comboBox.Items.Add(item);
				// The match uses the raw itemString, not the localized text, so localization never
				// affects selection.
				if (selectedItem.Equals(item.itemString))
				{
					selectedIndex = tempIndex;
				}
			}

			// With no match the first entry is selected, including a non-enum entry added above.
			comboBox.SelectedIndex = selectedIndex;
		}


		/// <summary>
		/// Process an object which is a collection of enumerations and has an elements for translating
		/// them into a list of enums and their Device specific value.  Differences between this method and
		/// the ProcessComboBoxList() method above is that we do not create an EnumerationListItem but instead
		/// we store the string name of the enumeration and a NameValueCollection of the device equivalent altogether
		/// </summary>
		/// <param name="comboBox">A combobox whose items we will populate with enumEntryList and a hashtable
		/// of the values the comboBox has been populated with</param>
		/// <param name="selectedItem">Currently selected integer item</param>
		/// <param name="entryObject">The collection of enumerated elements in which we want to obtain the name
		/// and device-specific values for and put into the combobox</param>
		/// <param name="localize">Whether localization is required for the entries, some may already have
		/// localized strings while others of the same call may need to be localized, thus the need for those to be
		/// localized will be referenced in the string map as a "localized string"</param>
		public Hashtable ProcessComboBoxList(ComboBox comboBox, ValueType selectedItem, object entryObject, bool localize)
		{
			// Unlike the list overloads, -1 means no selection is set when nothing matches.
			int selectedIndex = -1;
			int tempIndex = -1;
			string fieldName = null;
			string displayString = null;
			Hashtable htItemList = new Hashtable();

			// ensure we've been given a valid object
			if (entryObject != null)
			{
				// get a list of all fields in the object which we've been given
				FieldInfo[] fieldList = entryObject.GetType().GetFields();
				ValueType tempItem;
				// process each item in the list
				foreach (FieldInfo field in fieldList)
				{
					tempItem = null;

					// skip any tagged fields or any field which is determined to be not specified
					if ((!IgnoreField(field)) && IsFieldPresent(field, entryObject))
					{
						fieldName = field.Name;

						//first we look it up in our string map to see if its a token which must be
						//localized, if its not the we will assign displayString to the mapped
						//value which as provided in the string map.
						if (!localize)
						{
							displayString = _dsm[fieldName];
						}
						else//we assume that if its in our DeviceStringMap then we can localize it...
						{
							// A field missing from the map passes its null lookup result to
							// GetString here.
							displayString = _resources.GetString(_dsm[fieldName]);
						}

						// again, if its not found in the string map then we won't add it
						if (displayString != null)
						{
							// An unmapped field adds no entry, so it is never selected below.
							tempIndex = comboBox.Items.Add(displayString);
						}

						// if the field is of a value type then get it
						if (field.FieldType.IsSubclassOf(typeof(ValueType)))
						{
							// Non-value-type fields leave tempItem null, so they never match
							// selectedItem.
							tempItem = (ValueType)field.GetValue(entryObject);
						}

						// if it equals the one passed into this method then set its index to
						// be its selected index in the combobox
						if (displayString != null && selectedItem.Equals(tempItem))
						{
							selectedIndex = tempIndex;
						}

						// store the string name and value inside the Hashtable which we'll be
						// returning.   Again, if its not found in the string map, we don't
						// add it.
						if (displayString != null)
						{
							// Keyed by display text, so two fields with the same text keep only
							// the last value.
							htItemList[displayString] = tempItem;
						}
					}
				}
			}

			if (selectedIndex != -1)
			{
				try
				{
					comboBox.SelectedIndex = selectedIndex;
				}
				catch (Exception e)
				{
					// A failure to select is only logged; the filled list is still returned.
					DebugOutput.WriteLine("ComboBoxEnumEntryMapper: Exception caught when trying to set comboBox.SelectedIndex:  " + e.Message, DebugLevel.Medium);
				}
			}


			return htItemList;
		}


		/// <summary>
		/// Checks to see if the field we have been passed has any custom attribute (such as [XmlIgnore]),
		/// if it does then we return true, otherwise we don't
		/// </summary>
		/// <param name="field">The element for which we want to test for the presence of attributes</param>
		/// <returns>True if the element has a custom attribute, otherwise false</returns>
		private bool IgnoreField(FieldInfo field)
		{
			object[] attribList;

			// get custom attributes
			attribList = field.GetCustomAttributes(false);
			foreach (object attrib in attribList)
			{
				if (attrib != null)
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Checks to see if the element has a naming convention of namedSpecified which
		/// would indicate there is a sibling field which indicates whether or not the field
		/// is "specified" or "used"
		/// </summary>
		/// <param name="field">The field in question</param>
		/// <param name="entryObject">The object, if any, which holds the "specified" type of field</param>
		/// <returns>True if entryObject is defined and has the named field as a "specified" type, and
		/// that the "specified" type is set to true.  Otherwise we return true, indicating the field
		/// is included because there may be cases where there isn't a "specified" type field present
		/// as a sibling</returns>
		private bool IsFieldPresent(FieldInfo field, object entryObject)
		{
			FieldInfo[] fieldList;
			string fieldName;

			fieldList = entryObject.GetType().GetFields();

			foreach (FieldInfo specifiedField in fieldList)
			{
				fieldName = specifiedField.Name;
				//find the field which should indicate whether or not this element is "specified" or "used"
				if (fieldName.Equals(field.Name + "Specified"))
				{
					// The cast assumes the "Specified" field is a bool; another type throws.
					if ((bool)specifiedField.GetValue(entryObject))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			// A field with no "Specified" sibling is always treated as present.
			return true;
		}


		/// <summary>
		/// Process the Boolean value which are commonly displayed as "Off" and "On" into comboboxList
		/// </summary>
		/// <param name="comboBox">The combobox whose items we will populate with enumEntryList</param>
		/// <param name="selectedItem">Currently selected boolean value</param>
		/// <param name="listFormat">Format of list entries</param>
		public void ProcessComboBoxBoolean(ComboBox comboBox, bool selectedItem, BooleanFormat listFormat)
		{
            string offString = String.Empty;
            string onString = String.Empty;
			// Any other format leaves both entries as empty strings.
			switch (listFormat)
			{
				case BooleanFormat.OffOn:
                    offString = _resources.GetString("res_Off");
                    onString = _resources.GetString("res_On");
					break;
				case BooleanFormat.NoYes:
                    offString = _resources.GetString("res_508_No");
                    onString = _resources.GetString("res_508_Yes");
					break;
			}
			comboBox.Items.Add(offString);
			comboBox.Items.Add(onString);
			// Index 1 is always the "on"/"yes" entry, since "off" was added first.
			if (selectedItem)
			{
				comboBox.SelectedIndex = 1;
			}
			else
			{
				comboBox.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Process the defined range of numbers into the comboboxList
		/// </summary>
		/// <param name="comboBox">Target combo box</param>
		/// <param name="selectedItem">Value to display by default</param>
        /// <param name="defs">Attributes that hold the range attributes</param>
		/// <returns>The collection of numbers in the range</returns>
        public Hashtable ProcessComboBoxRange(ComboBox comboBox,
                                                                         ValueType selectedItem,
                                                                         DataDefinitions defs)
        {
            int selectedIndex = 0;
            Hashtable htNumberList = new Hashtable();

            // Steps by exactly 1, so range 1 to 3 gives 1, 2, 3; fractional ends stop below the
            // end, e.g. 1.5 to 3 gives 1.5, 2.5.
            for (decimal i = defs.dataRangeBegin, end = defs.dataRangeEnd; i <= end; i++)
            {
                int index = comboBox.Items.Add(i);

                // The table maps combo index to value, so the caller can read the value from
                // SelectedIndex.
                htNumberList[index] = i;

                // Matching compares ToString text, so 2 matches "2" but a decimal 2.0 gives "2.0"
                // and does not.
                if (selectedItem.ToString().Equals(i.ToString()))
                {
                    selectedIndex = index;
                }
            }
            comboBox.SelectedIndex = selectedIndex;

            return htNumberList;
        }


		/// <summary>
		/// Process the defined range of numbers into the comboboxList
		/// </summary>
		/// <param name="comboBox">Target combo box</param>
		/// <param name="selectedItem">Value to display by default</param>
		/// <param name="beginRange">Lowest value in range</param>
		/// <param name="endRange">Highest value in range</param>
		public void ProcessComboBoxRange(ComboBox comboBox, ValueType selectedItem, decimal beginRange, decimal endRange)
		{
			int selectedIndex = 0;
			// If beginRange is greater than endRange no items are added and setting index 0
			// throws.
			for (decimal i = beginRange; i <= endRange; i++)
			{
				int index = comboBox.Items.Add(i);
				if (i.ToString() == selectedItem.ToString())
				{
					selectedIndex = index;
				}
			}
			comboBox.SelectedIndex = selectedIndex;
		}


        /// <summary>
        /// Process the defined range of numbers into the comboboxList
        /// </summary>
        /// <param name="comboBox">Target combo box</param>
        /// <param name="selectedItem">Value to display by default</param>
        /// <param name="rangeTable">Hash table created by another overload method</param>
        public void ProcessComboBoxRange(ComboBox comboBox,
                                                                        string selectedItem,
                                                                        Hashtable rangeTable)
        {
            int selectedIndex = 0;
            // rangeTable must hold "dataType", "min", "max" and "step"; a missing "dataType"
            // throws on ToUpper.
            string dataType = (string)rangeTable["dataType"];

            switch (dataType.ToUpper())
            {
                case "DECIMAL":
                    {
                        // Invariant culture means the stored text always uses '.' as the decimal
                        // point, whatever the user's locale.
                        decimal begin = decimal.Parse(rangeTable["min"].ToString(),
                                                                    System.Globalization.CultureInfo.InvariantCulture);
                        decimal end = decimal.Parse(rangeTable["max"].ToString(),
                                                                    System.Globalization.CultureInfo.InvariantCulture);
                        decimal step = decimal.Parse(rangeTable["step"].ToString(),
                                                                     System.Globalization.CultureInfo.InvariantCulture);

                        // A zero or negative step never reaches the end, so the loop does not
                        // finish.
                        for (decimal i = begin; i <= end; i += step)
                        {
                            int index = comboBox.Items.Add(i);
                            // selectedItem must match the current-culture ToString text, e.g.
                            // "0.5" only where '.' is the decimal point.
                            if (selectedItem.Equals(i.ToString()))
                            {
                                selectedIndex = index;
                            }
                        }
                        comboBox.SelectedIndex = selectedIndex;
                        break;
                    }
                case "INTEGER":
                    {
                        // Integer parsing here uses the current culture, unlike the decimal
                        // branch.
                        int begin = int.Parse(rangeTable["min"].ToString());
                        int end = int.Parse(rangeTable["max"].ToString());
                        int step = int.Parse(rangeTable["step"].ToString());

                        // With min 0, max 10, step 3 the entries are 0, 3, 6, 9; max is reached
                        // only if it lies on the step.
                        for (int i = begin; i <= end; i += step)
                        {
                            int index = comboBox.Items.Add(i);
                            if (selectedItem.Equals(i.ToString()))
                            {
                                selectedIndex = index;
                            }
                        }
                        comboBox.SelectedIndex = selectedIndex;
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException("ProcessComboBoxRange() with datatype = " + dataType +
                                                                   " has not been implmented");
                    }
            }
        }

		#endregion
	}
}
