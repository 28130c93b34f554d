/*
 * Immutable fax phone book entry, built either as a contact with a phone number or as a group
 * holding an int array of entries.
 */
namespace Com.HP.HPXML.Mapper
{
    public class FaxPhoneBookMapperEntry
    {
        public FaxPhoneBookMapperEntry(int idNum, string name, string phoneNumber)
        {
            IDNumber = idNum;
            Name = name;
            PhoneNumber = phoneNumber;
        }

        /// <summary>
        /// This form leaves PhoneNumber null; the other leaves GroupEntries null.
        /// </summary>
        public FaxPhoneBookMapperEntry(int idNum, string name, int[] groupEntries)
        {
            IDNumber = idNum;
            Name = name;
            GroupEntries = groupEntries;
        }

        public int IDNumber { get; private set; }
        public string Name { get; private set; }
        public string PhoneNumber { get; private set; }
        public int[] GroupEntries { get; private set; }
    }
}
