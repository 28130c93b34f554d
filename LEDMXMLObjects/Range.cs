using System.Collections;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// A range of values a setting takes, as a document gives it (&lt;Min&gt; and &lt;Max&gt;).
    /// </summary>
    public class Range
    {
        public string Min { get; set; }
        public string Max { get; set; }

        /// <summary>
        /// The range as the mappers hand it on: "min" and "max" to their text; null when the
        /// document has no range.
        /// </summary>
        public static Hashtable ToHashtable(Range range)
        {
            if (range == null)
            {
                return null;
            }
            Hashtable table = new Hashtable();
            table["min"] = range.Min;
            table["max"] = range.Max;
            return table;
        }
    }
}
