/*
 * Holds the junk-fax block list as an array of BlockedFaxNumbers entries and edits it in memory.
 * The exists, set and remove methods each locate a number through IndexOf, which treats a null
 * array as empty and compares strings exactly. Every edit builds a new array and assigns it back,
 * so an array read earlier keeps its old contents.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The junk-fax block list: the numbers whose faxes are refused (FaxBlockListDyn).
    /// </summary>
    public class hpLedmFaxBlockListDyn : LowEndDataModel
    {
        public hpLedmFaxBlockListDyn()
        {
        }

        public hpLedmFaxBlockListDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxBlockListDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxBlockListDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }


        [XmlElement("BlockedFaxNumbers")]
        public Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[] BlockedFaxNumbers { get; set; }

        public bool DoesBlockedFaxEntryExist(Com.HP.HPXML.DD.DDFax.BlockedFaxMatch match, string number)
        {
            // True when some entry's number is character-for-character equal to number; "555" and
            // "555 " do not match.
            return IndexOf(number) >= 0;
        }

        public void SetBlockedFaxEntry(Com.HP.HPXML.DD.DDFax.BlockedFaxMatch match, string number)
        {
            // Adds only when absent, so setting "555" twice leaves one entry; a list that was
            // never parsed starts from an empty array.
            if (IndexOf(number) < 0)
            {
                ArrayList list = new ArrayList(BlockedFaxNumbers ?? new Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[0]);
                Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers entry = new Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers();
                entry.BlockedFaxNumber = number;
                list.Add(entry);
                // For example, ["555"] plus "777" becomes the new array ["555", "777"].
                BlockedFaxNumbers = (Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[])list.ToArray(typeof(Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers));
            }
        }

        public void RemoveBlockedFaxEntry(Com.HP.HPXML.DD.DDFax.BlockedFaxMatch match, string number)
        {
            int index = IndexOf(number);
            // The guard also keeps the ArrayList constructor from ever receiving null, because
            // IndexOf returns -1 for a null array.
            if (index >= 0)
            {
                ArrayList list = new ArrayList(BlockedFaxNumbers);
                // Only the first match is removed; a parsed list that holds "555" twice keeps the
                // second copy.
                list.RemoveAt(index);
                BlockedFaxNumbers = (Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[])list.ToArray(typeof(Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers));
            }
        }

        public void RemoveAllEntries()
        {
            // An empty array rather than null; both serialize to no BlockedFaxNumbers elements.
            BlockedFaxNumbers = new Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[0];
        }

        /// <summary>
        /// Returns the first index whose number equals the argument, or -1; for example, ["555",
        /// "777"] with "777" gives 1.
        /// </summary>
        private int IndexOf(string number)
        {
            Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[] numbers = BlockedFaxNumbers ?? new Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxBlockList.BlockedFaxNumbers[0];
            for (int i = 0; i < numbers.Length; i++)
            {
                if (numbers[i].BlockedFaxNumber == number)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

namespace Com.HP.HPXML.DD.DDFax.LEDMObjects
{
    /// <summary>
    /// The types of the junk-fax block list.
    /// </summary>
    public static class FaxBlockList
    {
        public class BlockedFaxNumbers
        {
            public string BlockedFaxNumber { get; set; }
        }
    }
}
