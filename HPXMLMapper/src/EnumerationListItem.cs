using System;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// Class to keep the information and data that may be needed to enumerate a user-interface element list that has a custom string dictated by the corresponding UDW
    /// </summary>
    public class EnumerationListItem
    {
        private String _displayString;
        private String _itemString;
        private String _itemData;
        private bool _localize;


        /// <summary>
        /// Constructor for typical User Interface Element list frames that use UI string indices.
        /// </summary>
        /// <param name="itemString">The UI string indices that the specified item in this list holds</param>
        /// <param name="itemData">The ui data associated with this list item</param>
        /// <param name="localize">
        /// True if the defined string indices in this list item should be localized
        /// False if the string are not to be localized
        /// </param>
        public EnumerationListItem(String itemString, String itemData, bool localize)
        {
            // Both strings must be non-null, because the getters are read-only and nothing else
            // assigns these fields. The display string is not checked here.
            if (itemString != null && itemData != null)
            {
                _itemString = itemString;
                _itemData = itemData;
                _localize = localize;
            }
            else
            {
                // Reports null arguments with a plain Exception. The message includes both values,
                // and a null value appears as empty text.
                throw new Exception("EnumerationListItem: Null parameter passed into constuctor:  stringIndex = "+itemString +", data = " +itemData);
            }

        }

        /// <summary>
        /// The string to be displayed (normally set by the XmlSyncRequest object after processing a localized element. 
        /// </summary>
        public String DisplayString
        {
            // This is write-only and is the only way to set the text that ToString returns.
            set { this._displayString = value; }
        }

        /// <summary>
        /// UI string indices representing the element to be displayed in a list
        /// </summary>
        public String itemString
        {
            get { return _itemString; }

        }

        /// <summary>
        /// The data of the UI element list item
        /// </summary>
        public String itemData
        {
            get { return _itemData; }

        }

        /// <summary>
        /// True if the UI element list item string indices should be localized before displaying
        /// </summary>
        public bool localize
        {
            get { return _localize; }
        }
        /// <summary>
        /// Overrides the base object ToString to return the displayed string of this object
        /// </summary>
        /// <returns>the displayed string</returns>
        public override string ToString()
        {
            // This returns null until DisplayString has been assigned. List controls that call
            // ToString will show nothing for such an item.
            return _displayString;
        }
    }
}
