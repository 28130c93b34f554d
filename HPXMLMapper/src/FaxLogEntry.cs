using System;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// "Mapper" class representation of the XML String of a single fax/send log entry (MFP SW Fax, MFP SNMP Fax, MFP Send, LJ SNMP Fax Send).
    /// This object is used to access and manipulate the data of the given device's fax/send log entries.
    /// 
    /// Ergo, this class represents the XML LogEntry class, as defined in DataModel/LogEntry.xml
    /// </summary>
    [Serializable()]
    public abstract class FaxLogEntry : UiElementMapper
    {

        /// <summary>
        /// the "index" of the log entry as found on the device
        /// </summary>
        public abstract int EntryID { get;}

        /// <summary>
        /// Only supported on MFP SW Fax products, the ID of the software fax job that the fax belongs to (if there was an associated software fax job)
        /// </summary>
        public virtual bool SWFaxLogEntryIDSupported {get{return false;}}

        /// <summary>
        /// Only supported on MFP SW fax, if there is an assc ID, this is the ID ti reutns.
        /// </summary>
        public virtual int SWFaxLogEntryID { get { return -1; } }

        /// <summary>
        /// Sets if the Fax log should display the job number as defined in the UDW XML
        /// 
        /// </summary>
        public virtual bool DisplayJobNumber { get { return false; } }
        /// <summary>
        /// Constructor to create the mapper object representing the Fax Log Entry
        /// </summary>
        /// <param name="xmlObjManager">The instance of the device's XMLObjectManager</param>
        protected FaxLogEntry(XmlObjectManager xmlObjManager)
            : base(xmlObjManager)
        {

        }


      
        /// <summary>
        /// The type/session of the fax job. Eg. Sending vs Receiving, Analog vs Digital
        /// String of the UI element string index if the corresponding UI element is lozalized
        /// </summary>
        public abstract String SessionType { get; }


        /// <summary>
        /// String representation of the time and date of the given fax. 
        /// This is not necessarily the local time of the product, so therefore values based on time should use only in "Out-of-box" test
        /// </summary>
        public abstract String TimeDate { get; }

        /// <summary>
        /// Number of pages in the Fax
        /// </summary>
        public abstract int NumPages { get;}

        /// <summary>
        /// String of fax log entry's associated fax number
        /// </summary>
        public abstract String FaxNumber { get; }

        /// <summary>
        /// The result code/state of the fax. Whether it was successful, or any error type.
        /// String of the UI element string index if the corresponding UI element is lozalized
        /// </summary>
        public abstract String ResultCode { get; }
  
 
    }
}
