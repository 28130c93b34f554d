/*
 * Declares the contract for the fax block list page: a fax-enabled flag, the blocked entries as an
 * untyped ArrayList, an int string length for blocked numbers, and operations to look up, set and
 * remove entries. DoesBlockedFaxEntryExist looks an entry up by its fax number string, while set
 * and remove take a whole BlockedFaxEntry. WriteSettings takes an XmlObjectManager.SetType, like
 * the other page mappers.
 */
using System.Collections;
using System.Collections.Generic;
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// An element mapper to handle the Fax Block List Page.
    /// </summary>
    public interface FaxBlockListElementMapper
    {
        #region Setters

        void WriteSettings(XmlObjectManager.SetType setMethod);

        #endregion
        #region Getters

        #region Fax

        bool IsFaxEnabled { get; }

        #endregion

        #region Blocked Fax Entries

        ArrayList BlockedFaxEntries { get; }
        int BlockedFaxNumberStringLength { get; }

        #endregion
        #endregion

        #region Blocked Fax Entries

        bool DoesBlockedFaxEntryExist(string faxNumber);
        void SetBlockedFaxEntry(BlockedFaxEntry entry);
        void RemoveBlockedFaxEntry(BlockedFaxEntry entry);
        void RemoveAllEntries();

        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion
}
