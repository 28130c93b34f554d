using System.Collections;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>LedmFaxJunkCSIDPageUiElementMapper Content Element Mapper.</summary>
	/// <seealso cref="Com.HP.HPXML.Mapper.FaxBlockListElementMapper">
	/// 	Com.HP.HPXML.Mapper.FaxBlockListElementMapper
	/// 	</seealso>
	public class LedmFaxJunkCSIDPageUiElementMapper : Com.HP.HPXML.Mapper.LedmUiElementMapper, Com.HP.HPXML.Mapper.FaxBlockListElementMapper
	{
		private hpLedmProductConfigDyn _productConfigDyn;
		private hpLedmFaxBlockListDyn _faxBlockListDyn;
		private hpLedmFaxBlockListCap _faxBlockListCap;


		/// <summary>
		/// In set mode only the capability object is read, since a write needs the length limit but
		/// not the current list.
		/// </summary>
		public LedmFaxJunkCSIDPageUiElementMapper(Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
		{
			if (xmlObjManager == null)
			{
				throw new System.InvalidOperationException("xmlObjManager parameter cannot be null");
			}
			if (set)
			{
				_productConfigDyn = (hpLedmProductConfigDyn) xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
				// When fax is disabled nothing beyond product config is loaded, so the list, limit
				// and lookup members below throw.
				if (_productConfigDyn.FaxEnabled)
				{
					_faxBlockListCap = (hpLedmFaxBlockListCap) xmlObjManager.GetTreeObject(typeof(hpLedmFaxBlockListCap));
				}
			}
			else
			{
				_productConfigDyn = (hpLedmProductConfigDyn) xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
				if (_productConfigDyn.FaxEnabled)
				{
					ArrayList treeObjs = new ArrayList();
					treeObjs.Add(typeof(hpLedmFaxBlockListDyn).Name);
					treeObjs.Add(typeof(hpLedmFaxBlockListCap).Name);
					// Dyn and Cap are fetched in one call without an explicit timeout.
					System.Collections.Hashtable treeObjTable = xmlObjManager.GetMultipleTreeObjects(treeObjs);
					_faxBlockListDyn = (hpLedmFaxBlockListDyn) treeObjTable[typeof(hpLedmFaxBlockListDyn).Name];
					_faxBlockListCap = (hpLedmFaxBlockListCap) treeObjTable[typeof(hpLedmFaxBlockListCap).Name];
				}
			}
		}

		/// <summary>
		/// Writes nothing unless a list object was read or created through SetBlockFaxListDyn.
		/// </summary>
		public void WriteSettings(Com.HP.HPXML.XmlObjectManager.SetType setMethod)
		{
			if(_faxBlockListDyn != null)
			{
				WriteSettings(_faxBlockListDyn, setMethod);
			}
		}

		public bool IsFaxEnabled { get { return _productConfigDyn.FaxEnabled; } }
		#region Fax Junk CSID Mapper Methods

		/// <summary>
		/// Lazily creates a settable list object in set mode, where none was read.
		/// </summary>
		private hpLedmFaxBlockListDyn SetBlockFaxListDyn	{	get { if(_faxBlockListDyn == null)	{	_faxBlockListDyn = (hpLedmFaxBlockListDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxBlockListDyn));	} return _faxBlockListDyn; } }
		/// <summary>
		/// Retrieves the list of blocked fax numbers stored on the device.
		/// </summary>
		/// <returns>An ArrayList of all blocked fax entries</returns>
		public ArrayList BlockedFaxEntries 
		{
			get
			{
				ArrayList blockFaxEntryList = new ArrayList();
                // A device with no blocked numbers gives an empty list, not null.
                if(_faxBlockListDyn.BlockedFaxNumbers != null)
                {
                    blockFaxEntryList.Capacity = _faxBlockListDyn.BlockedFaxNumbers.Length;
                    foreach (Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers fax in _faxBlockListDyn.BlockedFaxNumbers)
                    {
                        // Entries carry only the number; the first field is always null here.
                        blockFaxEntryList.Add(new BlockedFaxEntry(null, fax.BlockedFaxNumber));
                    }   
                }
				return blockFaxEntryList;
			}
		}

		public int BlockedFaxNumberStringLength { get { return _faxBlockListCap.BlockedFaxNumbersStringLength; } }
		
		/// <summary>
		/// Determines whether a fax number exists in the blocked fax list.
		/// </summary>
		/// <param name="faxNumber">the fax number stored in the list.</param>
		/// <returns>true if entry exists, false otherwise</returns>
		public bool DoesBlockedFaxEntryExist(string faxNumber) 
		{
			// Matching uses CONTAINS_NUMBER, the same mode used for set and remove.
			return _faxBlockListDyn.DoesBlockedFaxEntryExist(Com.HP.HPXML.DD.DDFax.BlockedFaxMatch.CONTAINS_NUMBER, faxNumber);
		}

		/// <summary>Sets a BlockedFaxEntry in the blocked fax list.</summary>
		/// <param name="entry">The new blocked fax entry to set.</param>
		public void SetBlockedFaxEntry(BlockedFaxEntry entry) 
		{
			// A null entry falls to the else branch and throws OverflowException, not a
			// null-argument error.
			if (entry != null && entry.FaxNumber.Length <= BlockedFaxNumberStringLength)
			{
				SetBlockFaxListDyn.SetBlockedFaxEntry(Com.HP.HPXML.DD.DDFax.BlockedFaxMatch.CONTAINS_NUMBER, entry.FaxNumber);
			}
			else
			{
				// A number as long as the limit is accepted; one character more throws.
				throw new System.OverflowException(string.Format("string length of faxNumber field must be less than or equal to {0}", BlockedFaxNumberStringLength));
			}
		}

		/// <summary>
		/// Removes an entry from the blocked fax list.
		/// </summary>
		/// <param name="entry">the blocked fax entry to remove</param>
		public void RemoveBlockedFaxEntry(BlockedFaxEntry entry) 
		{
			// A null entry is silently ignored, unlike SetBlockedFaxEntry.
			if (entry != null)
			{
				if (entry.FaxNumber.Length <= BlockedFaxNumberStringLength)
				{
					// A set mapper reads the stored list first, so the write keeps the other entries.
					if (_faxBlockListDyn == null)
						_faxBlockListDyn = (hpLedmFaxBlockListDyn) ObjectManager.GetTreeObject(typeof(hpLedmFaxBlockListDyn));
					_faxBlockListDyn.RemoveBlockedFaxEntry(Com.HP.HPXML.DD.DDFax.BlockedFaxMatch.CONTAINS_NUMBER, entry.FaxNumber);
				}
				else
				{
					throw new System.OverflowException(string.Format("string length of FaxNumber field must be less than or equal to {0}", BlockedFaxNumberStringLength)); 
				}
			}
		}

		/// <summary>Removes all entries in the blocked fax list.</summary>
		public void RemoveAllEntries() 
		{
			// In set mode this clears a fresh object, which WriteSettings then sends.
			SetBlockFaxListDyn.RemoveAllEntries();
		}

		#endregion
	}
}
