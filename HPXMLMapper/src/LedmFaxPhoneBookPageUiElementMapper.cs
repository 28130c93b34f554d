/*
 * Maps the fax phone book page onto the device's LEDM phone book objects in two modes. Reading
 * fetches the product configuration first and, only when fax is enabled, the phone book entries
 * and capabilities, which FaxPhoneBookEntries and the other getters expose as
 * FaxPhoneBookMapperEntry values. Writing queues add, update and remove edits in a hashtable keyed
 * by operation and entry id, keeping at most one edit per id, and WriteSettings later sends each
 * queued edit as its own request. Assigning the whole entry list through FaxPhoneBookEntries drops
 * the queue, so WriteSettings then sends the complete phone book object instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
    public class LedmFaxPhoneBookPageUiElementMapper : LedmUiElementMapper, FaxPhoneBookElementMapper
    {
        #region Fields
        private hpLedmProductConfigDyn _productConfigDyn;
        private hpLedmFaxPhoneBookDyn _faxPhoneBookDyn;
        private hpLedmFaxPhoneBookCap _faxPhoneBookCap;
        /// <summary>
        /// Queue of pending edits. Keys are "add", "update" or "remove" followed by the id, or the
        /// single key "removeall". Values are the mapper entry, the int id, or a marker string.
        /// Null means there is no queue, and WriteSettings then sends the whole object.
        /// </summary>
        Hashtable _writeCollection;
        #endregion Fields

        #region Class Constructors

        //The Device Information Page Construction.
        public LedmFaxPhoneBookPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
            if (xmlObjManager == null)
            {
                throw new InvalidOperationException("xmlObjManager parameter cannot be null");
            }

            if (set)
            {
                // Set mode needs only the capabilities, because a new dynamic object is created
                // for each request later; the same 120000 argument is passed to every phone book
                // fetch in this class.
                _faxPhoneBookCap = (hpLedmFaxPhoneBookCap)xmlObjManager.GetTreeObject(typeof(hpLedmFaxPhoneBookCap), 120000);
                _writeCollection = new Hashtable();
            }
            else
            {
                _productConfigDyn = (hpLedmProductConfigDyn)xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
                // With fax disabled the phone book objects are not fetched and their fields stay
                // null.
                if (_productConfigDyn.FaxEnabled)
                {
                    ArrayList ledmObjectsToReturn = new ArrayList();
                    ledmObjectsToReturn.Add("hpLedmFaxPhoneBookDyn");
                    ledmObjectsToReturn.Add("hpLedmFaxPhoneBookCap");

                    Hashtable ledmObjects = xmlObjManager.GetMultipleTreeObjects(ledmObjectsToReturn, 120000);
                    _faxPhoneBookDyn = (hpLedmFaxPhoneBookDyn)ledmObjects["hpLedmFaxPhoneBookDyn"];
                    _faxPhoneBookCap = (hpLedmFaxPhoneBookCap)ledmObjects["hpLedmFaxPhoneBookCap"];
                }
            }
        }
        #endregion

        #region Public Methods

        //writes the settings on the Fax Phone Book Page.
        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            if (_writeCollection != null)
            {
                string request;
                string key;

                // Hashtable enumeration order is unspecified, so queued edits for different ids
                // may reach the device in any order.
                foreach (object tempKey in _writeCollection.Keys)
                {
                    key = (string)tempKey;
                    // Update and add keys never contain each other's prefix, so the order of these
                    // two tests does not matter; an update is sent as a built request with
                    // SET_RATIO_UPDATES.
                    if (key.Contains("update"))
                    {
                        request = CreateWriteableAddUpdateEntry((FaxPhoneBookMapperEntry)_writeCollection[key]);
                        WriteSettings(request, _faxPhoneBookDyn, XmlObjectManager.SetType.SET_RATIO_UPDATES);
                    }
                    else if (key.Contains("add"))
                    {
                        // For an add, the returned request string is not used; the freshly
                        // prepared _faxPhoneBookDyn object itself is written with RELIABLE_HTTP11.
                        CreateWriteableAddUpdateEntry((FaxPhoneBookMapperEntry)_writeCollection[key]);
                        WriteSettings(_faxPhoneBookDyn, XmlObjectManager.SetType.RELIABLE_HTTP11);
                    }
                    else if (key == "removeall")
                    {
                        // Every stored entry is deleted at its own address, as a single remove is.
                        hpLedmFaxPhoneBookDyn book = (hpLedmFaxPhoneBookDyn)ObjectManager.GetTreeObject(typeof(hpLedmFaxPhoneBookDyn), 120000);
                        // The current book is fetched from the device at write time, so entries
                        // created there after construction are removed too; a null entry list
                        // deletes nothing.
                        if (book.FaxPhoneBookEntries != null)
                            foreach (hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings stored in book.FaxPhoneBookEntries)
                                DeleteRequest(CreateWriteableRemoveEntry(stored.IDNumber));
                    }
                    else if (key.Contains("remove"))
                    {
                        // This branch only gets per-id keys because the exact "removeall" test
                        // comes first; "removeall" also contains "remove", and its string value
                        // would fail the int cast.
                        request = CreateWriteableRemoveEntry((int)_writeCollection[key]);
                        DeleteRequest(request);
                    }
                }
            }
            else
            {
                // Without a queue, the whole _faxPhoneBookDyn, for example as replaced by the
                // FaxPhoneBookEntries setter, is written with the caller's setMethod.
                WriteSettings(_faxPhoneBookDyn, setMethod);
            }
        }

        private Hashtable WriteCollection
        {
            get
            {
                // Created lazily so the queue methods also work on a mapper built in read mode,
                // where the constructor leaves the queue null.
                if (_writeCollection == null)
                {
                    _writeCollection = new Hashtable();
                }

                return _writeCollection;
            }
        }

        private string CreateWriteableRemoveEntry(int idNum)
        {
            // Every request starts from a new settable object that replaces the field, so after
            // WriteSettings the field holds the object from the last request built.
            _faxPhoneBookDyn = (hpLedmFaxPhoneBookDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxPhoneBookDyn));

            return _faxPhoneBookDyn.GetRemoveEntryUrl(idNum);
        }

        private string CreateWriteableAddUpdateEntry(FaxPhoneBookMapperEntry phoneBookEntry)
        {
            _faxPhoneBookDyn = (hpLedmFaxPhoneBookDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxPhoneBookDyn));
            hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings fpbEntry = null;

            //If the mapper entry has a phone number, then it is a regular entry
            //and should be written as such.

            if (phoneBookEntry.PhoneNumber != null)
            {
                // A phone number and group entries may both be set; the group assignment below
                // then overwrites this one, and if neither is set, null is passed to
                // AddUpdateFaxPhoneBookEntry.
                fpbEntry = new hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings(phoneBookEntry.IDNumber,
                                                                    phoneBookEntry.Name,
                                                                    phoneBookEntry.PhoneNumber);

            }

            //If the mapper entry has a valid entry in Group Entries,
            //then it has group entries and should be written as such.
            // Note that these are not mutually excusive so we must explicitly
            // test all conditions

            if (phoneBookEntry.GroupEntries != null)
            {
                fpbEntry = new hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings(phoneBookEntry.IDNumber,
                                                                    phoneBookEntry.Name,
                                                                    phoneBookEntry.GroupEntries);
            }

            return _faxPhoneBookDyn.AddUpdateFaxPhoneBookEntry(fpbEntry);
        }

        public Boolean IsFaxEnabled
        {
            get
            {
                // Reads the product configuration that only the read-mode constructor fetches.
                return _productConfigDyn.FaxEnabled;
            }
        }

        //gets all the Fax Phone Book Entries
        public ArrayList FaxPhoneBookEntries
        {
            get
            {
                // NumFaxPhoneBookEntries parses the capability value again on every loop test.
                ArrayList returnList = new ArrayList(NumFaxPhoneBookEntries);

                FaxPhoneBookMapperEntry entry = null;
                for (int i = 0; i < NumFaxPhoneBookEntries; i++)
                {
                    // Device ids are 1-based, so index i asks for entry i + 1.
                    hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings fpbEntry = _faxPhoneBookDyn.GetFaxPhoneBookEntry(i + 1);
                    // Example: with max "3" and entry 2 absent, the result is entry 1, a
                    // placeholder (2, empty name, empty number), then entry 3. An entry with
                    // neither a phone number nor group entries is skipped, so the list can be
                    // shorter than max.
                    if (fpbEntry != null)
                    {
                        // A phone number takes precedence, so an entry with both is returned as a
                        // regular entry.
                        if (fpbEntry.PhoneNumber != null)
                        {
                            entry = new FaxPhoneBookMapperEntry(fpbEntry.IDNumber,
                                                                fpbEntry.Name,
                                                                fpbEntry.PhoneNumber);
                            returnList.Add(entry);
                        }
                        else if (fpbEntry.GroupEntries != null)
                        {
                            entry = new FaxPhoneBookMapperEntry(fpbEntry.IDNumber,
                                                                fpbEntry.Name,
                                                                fpbEntry.GroupEntries);

                            returnList.Add(entry);
                        }
                    }
                    else
                    {
                        // Don't essentially have a request out for an entry that may not exist.
                        entry = new FaxPhoneBookMapperEntry(i + 1, string.Empty, string.Empty);
                        returnList.Add(entry);
                    }
                }

                return returnList;
            }

            set
            {
                // A null list is ignored and leaves any queue in place.
                if (value != null)
                {
                    hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings[] fpbEntries = new hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings[value.Count];
                    hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings fpbEntry;
                    int i = 0;
                    foreach (FaxPhoneBookMapperEntry pbEntry in value)
                    {
                        // Any entry without a phone number is sent as a group, even if its
                        // GroupEntries is null.
                        if (pbEntry.PhoneNumber == null)
                        {
                            // Must be a group entry
                            fpbEntry = new hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings(pbEntry.IDNumber,
                                                                                    pbEntry.Name,
                                                                                    pbEntry.GroupEntries);
                        }
                        else
                        {
                            fpbEntry = new hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings(pbEntry.IDNumber,
                                                                                    pbEntry.Name,
                                                                                    pbEntry.PhoneNumber);
                        }
                        fpbEntries[i] = fpbEntry;
                        i++;
                    }

                    // The whole entry array is replaced; dropping the queue makes the next
                    // WriteSettings send this object instead of individual edits.
                    _faxPhoneBookDyn.FaxPhoneBookEntries = fpbEntries;
                    _writeCollection = null;
                }
            }
        }

        //gets the Fax Phone Book Entry
        public FaxPhoneBookMapperEntry FaxPhoneBookEntry(int idNum)
        {
            // Returns null when the device has no such id or the entry has neither a phone number
            // nor group entries; a phone number wins when both exist.
            hpLedmFaxPhoneBookDyn.FaxPhoneBookSettings fpbEntry = _faxPhoneBookDyn.GetFaxPhoneBookEntry(idNum);

            if (fpbEntry != null)
            {
                if (fpbEntry.PhoneNumber != null)
                {
                    return new FaxPhoneBookMapperEntry(fpbEntry.IDNumber, fpbEntry.Name, fpbEntry.PhoneNumber);
                }
                else if (fpbEntry.GroupEntries != null)
                {
                    return new FaxPhoneBookMapperEntry(fpbEntry.IDNumber, fpbEntry.Name, fpbEntry.GroupEntries);
                }
            }
            return null;
        }

        public int NumFaxPhoneBookEntries
        {
            get
            {
                Hashtable tableEntries = _faxPhoneBookCap.NumPhoneBookEntries;

                // The capability table holds strings; the "max" value is parsed, and Int32.Parse
                // throws if it is absent or not numeric.
                return Int32.Parse((string)tableEntries["max"]);
            }
        }

        public int NumOneTouchKeys
        {
            get
            {
                Hashtable tableEntries = _faxPhoneBookCap.NumOneTouchKeys;

                return Int32.Parse((string)tableEntries["max"]);
            }
        }

        public int FaxPhoneBookPhoneNumberStringLength
        {
            get
            {
                return _faxPhoneBookCap.PhoneNumberStringLength;
            }
        }

        public int FaxPhoneBookNameStringLength
        {
            get
            {
                return _faxPhoneBookCap.NameStringLength;
            }
        }

        public bool DoesFaxPhoneBookEntryExist(int idNum)
        {
            return _faxPhoneBookDyn.DoesFaxPhonebookEntryExist(idNum);
        }

        public void AddFaxPhoneBookEntry(FaxPhoneBookMapperEntry entry)
        {
            if (entry != null)
            {
                // Example: AddFaxPhoneBookEntry for id 4 followed by RemoveFaxPhoneBookEntry(4)
                // leaves only the key "remove4" with value 4, because every queue method first
                // clears all keys for that id.
                string addRemoveKey = "add" + entry.IDNumber;
                string updateRemoveKey = "update" + entry.IDNumber;
                string removeRemoveKey = "remove" + entry.IDNumber;

                // A pending remove-all is dropped, so RemoveAllFaxPhoneBookEntries followed by
                // this call sends only this add.
                if (WriteCollection.ContainsKey("removeall"))
                {
                    WriteCollection.Remove("removeall");
                }
                if (WriteCollection.ContainsKey(addRemoveKey))
                {
                    WriteCollection.Remove(addRemoveKey);
                }
                if (WriteCollection.ContainsKey(updateRemoveKey))
                {
                    WriteCollection.Remove(updateRemoveKey);
                }
                if (WriteCollection.ContainsKey(removeRemoveKey))
                {
                    WriteCollection.Remove(removeRemoveKey);
                }
                WriteCollection[addRemoveKey] = entry;
            }
        }

        public void UpdateFaxPhoneBookEntry(FaxPhoneBookMapperEntry entry)
        {
            if (entry != null)
            {
                // Clears keys the same way AddFaxPhoneBookEntry does; only the stored key differs,
                // and it selects the update request in WriteSettings.
                string addRemoveKey = "add" + entry.IDNumber;
                string updateRemoveKey = "update" + entry.IDNumber;
                string removeRemoveKey = "remove" + entry.IDNumber;

                if (WriteCollection.ContainsKey("removeall"))
                {
                    WriteCollection.Remove("removeall");
                }
                if (WriteCollection.ContainsKey(addRemoveKey))
                {
                    WriteCollection.Remove(addRemoveKey);
                }
                if (WriteCollection.ContainsKey(updateRemoveKey))
                {
                    WriteCollection.Remove(updateRemoveKey);
                }
                if (WriteCollection.ContainsKey(removeRemoveKey))
                {
                    WriteCollection.Remove(removeRemoveKey);
                }
                WriteCollection[updateRemoveKey] = entry;
            }
        }

        public void RemoveFaxPhoneBookEntry(int idNum)
        {
            string addRemoveKey = "add" + idNum;
            string updateRemoveKey = "update" + idNum;
            string removeRemoveKey = "remove" + idNum;

            if (WriteCollection.ContainsKey("removeall"))
            {
                WriteCollection.Remove("removeall");
            }
            if (WriteCollection.ContainsKey(addRemoveKey))
            {
                WriteCollection.Remove(addRemoveKey);
            }
            if (WriteCollection.ContainsKey(updateRemoveKey))
            {
                WriteCollection.Remove(updateRemoveKey);
            }
            if (WriteCollection.ContainsKey(removeRemoveKey))
            {
                WriteCollection.Remove(removeRemoveKey);
            }
            // The stored value is the id itself, which WriteSettings casts back to int to build
            // the remove request.
            WriteCollection[removeRemoveKey] = idNum;
        }

        /// <summary>
        /// Clears all queued edits and leaves only the "removeall" marker, for which WriteSettings
        /// deletes every stored entry.
        /// </summary>
        public void RemoveAllFaxPhoneBookEntries()
        {
            // Because the queue is cleared first, edits queued before this call are never sent.
            WriteCollection.Clear();
            // WriteSettings tests only the key; the value is not read.
            WriteCollection["removeall"] = "removeall";
        }
        #endregion Public Methods
    }
}
