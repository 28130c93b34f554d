/*
 * Abstract shapes for a printer event log. Each entry exposes an ID, a code and a page count. The
 * page mapper exposes the entry array, the log's maximum capacity and the number of entries in
 * use, and subclasses supply all of them.
 */
using System.Xml.Serialization;


namespace Com.HP.HPXML.Mapper
{
    ////////////////////////////////////////////////////////////////////////////////
    //
    // EVENT LOG ENTRY CLASS
    //
    ////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// An event log entry stored from the printer's event log.
    /// </summary>
    public abstract class EventLogEntry
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected EventLogEntry() 
        {
        }

        public abstract int Id
        {
            get;
        }

        public abstract string Code
        {
            get;
        }

        public abstract int PageCount
        {
            get;
        }

    }

    public abstract class EventLogPageElementHelperMapper : EventLogPageElementMapper
    {
        protected EventLogPageElementHelperMapper(XmlObjectManager xmlObjManager)
        {
        }

        public abstract EventLogEntry[] EventLogEntryList 
        { 
            get; 
        }

		/// <summary>
		/// Capacity is reported separately from NumberEntriesInUse, so callers can compare the two.
		/// </summary>
		public abstract int MaximumNumberOfEntries
		{
			get;
		}

		public abstract int NumberEntriesInUse
		{
			get;
		}
    }


}
