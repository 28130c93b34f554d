using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax phone book (FaxPhoneBookDyn).
    /// </summary>
    public class hpLedmFaxPhoneBookDyn : LowEndDataModel
    {
        public hpLedmFaxPhoneBookDyn()
        {
        }

        public hpLedmFaxPhoneBookDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxPhoneBookDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxPhoneBookDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }


        /// <summary>
        /// Where the entries are, each at this address followed by its number.
        /// </summary>
        public string EntriesUrl { get; set; }

        [XmlElement("FaxPhoneBookEntry")]
        public FaxPhoneBookSettings[] FaxPhoneBookEntries { get; set; }

        /// <summary>
        /// One entry of the phone book: a number, or a group of other entries.
        /// </summary>
        public class FaxPhoneBookSettings
        {
            public FaxPhoneBookSettings()
            {
            }

            public FaxPhoneBookSettings(int id, string name, string phoneNumber)
            {
                IDNumber = id;
                Name = name;
                PhoneNumber = phoneNumber;
            }

            public FaxPhoneBookSettings(int id, string name, int[] groupEntries)
            {
                IDNumber = id;
                Name = name;
                GroupEntries = groupEntries;
            }

            public int IDNumber { get; set; }
            public string Name { get; set; }
            public string PhoneNumber { get; set; }

            [XmlElement("GroupEntry")]
            public int[] GroupEntries { get; set; }
        }

        /// <summary>
        /// Puts the entry into this object, replacing one of the same number, and answers where
        /// the entry is on the printer.
        /// </summary>
        public string AddUpdateFaxPhoneBookEntry(FaxPhoneBookSettings entry)
        {
            ArrayList list = new ArrayList();
            foreach (FaxPhoneBookSettings existing in FaxPhoneBookEntries ?? new FaxPhoneBookSettings[0])
            {
                if (existing.IDNumber != entry.IDNumber)
                {
                    list.Add(existing);
                }
            }
            list.Add(entry);
            FaxPhoneBookEntries = (FaxPhoneBookSettings[])list.ToArray(typeof(FaxPhoneBookSettings));
            return GetRemoveEntryUrl(entry.IDNumber);
        }

        public bool DoesFaxPhonebookEntryExist(int id)
        {
            return GetFaxPhoneBookEntry(id) != null;
        }

        public FaxPhoneBookSettings GetFaxPhoneBookEntry(int id)
        {
            foreach (FaxPhoneBookSettings entry in FaxPhoneBookEntries ?? new FaxPhoneBookSettings[0])
            {
                if (entry.IDNumber == id)
                {
                    return entry;
                }
            }
            return null;
        }

        /// <summary>
        /// Where an entry is on the printer.
        /// </summary>
        public string GetRemoveEntryUrl(int id)
        {
            return (EntriesUrl ?? "/FaxMgmt/PhoneBook/") + id;
        }
    }
}
