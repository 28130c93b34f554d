/*
 * Holds a name and a fax number, both set once by the constructor and read-only afterwards.
 */
namespace Com.HP.HPXML.Mapper
{
    public class BlockedFaxEntry
    {
        public BlockedFaxEntry(string name, string faxNumber)
        {
            Name = name;
            FaxNumber = faxNumber;
        }

        public string Name { get; private set; }
        public string FaxNumber { get; private set; } 
    }    
}
