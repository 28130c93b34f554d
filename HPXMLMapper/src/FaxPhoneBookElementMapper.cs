/*
 * Declares the contract for the fax phone book page: a fax-enabled flag, the entries, their counts
 * and string lengths, and operations to change entries. Lookup, the existence check and removal
 * address an entry by its int idNum, while add and update take a whole FaxPhoneBookMapperEntry.
 * WriteSettings takes an XmlObjectManager.SetType.
 */
using System.Collections;
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// An element mapper to handle the Fax Phone Book Page.
    /// </summary>
    public interface FaxPhoneBookElementMapper
    {
        #region Setters

        void WriteSettings(XmlObjectManager.SetType setMethod);

        #endregion
        #region Getters

        #region Fax

        bool IsFaxEnabled { get; }

        #endregion

        #region Fax Phone Book Entries

        /// <summary>
        /// Besides the per-entry methods, the whole entry list can be replaced through this setter,
        /// and its untyped ArrayList requires callers to cast each item. NumFaxPhoneBookEntries and
        /// NumOneTouchKeys are separate int counts.
        /// </summary>
        ArrayList FaxPhoneBookEntries { get; set; }
        FaxPhoneBookMapperEntry FaxPhoneBookEntry(int idNum);
        int NumFaxPhoneBookEntries { get; }
        int NumOneTouchKeys { get; }
        int FaxPhoneBookPhoneNumberStringLength { get; }
        int FaxPhoneBookNameStringLength { get; }

        #endregion
        #endregion

        #region Fax Phone Book Entries

        bool DoesFaxPhoneBookEntryExist(int idNum);
        void AddFaxPhoneBookEntry(FaxPhoneBookMapperEntry entry);
        void UpdateFaxPhoneBookEntry(FaxPhoneBookMapperEntry entry);
        void RemoveFaxPhoneBookEntry(int idNum);
        void RemoveAllFaxPhoneBookEntries();

        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion
}
