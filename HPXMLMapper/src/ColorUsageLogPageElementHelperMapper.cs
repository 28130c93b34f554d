using System;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// "Mapper" class representation of the XML String of the color log page element. The color usage log, which contains a log of all of log the color/color in the MFP/device is defined by this class.
    /// 
    /// Ergo, this class represents the XML ProductColorLog class, as defined in DataModel/ProductColorLog.xml
    /// </summary>
    public abstract class ColorUsageLogPageElementHelperMapper : UiElementMapper, ColorUsageLogElementMapper
    {

       

     
        /// <summary>
        /// String of the colors usage's product name
        /// </summary>
        public abstract String ProductName { get; }

        /// <summary>
        /// String of the colors usage's product serial number
        /// </summary>
        public abstract String ProductSerialNumber { get; }


        /// <summary>
        /// The list of color log entries for this color usage page
        /// </summary>
        public abstract ColorUsageJobLogEntry[] ColorUsageJobLogList { get; }

        /// <summary>
        /// The total number of entries in this color usage log page
        /// </summary>
        public abstract int LogTotalEntries { get; }

        /// <summary>
        /// The total number of monochome sides printed, as denoted on the trailer element of the color usage page
        /// </summary>
        public abstract int LogTotalMonoSides { get; }

        /// <summary>
        /// The total number of color sides printed, as denoted on the trailer element of the color usage page
        /// </summary>
        public abstract int LogTotalColorSides { get; }

        /// <summary>
        /// The grand total of color and mono sides printed, as denoted on the trailer element of the color usage page
        /// </summary>
        public abstract int LogTotalSides { get; }

        
        /// <summary>
        /// Clears the entries in the color usage log
        /// </summary>
        public abstract void ClearColorUsageJobLog();

        /// <summary>
        /// Constructor to create the mapper object representing the Color usage Log page element.
        /// </summary>
        /// <param name="xmlObjManager">The instance of the device's XMLObjectManager</param>
        protected ColorUsageLogPageElementHelperMapper(XmlObjectManager xmlObjManager)
            : base(xmlObjManager)
        {

        }
    }

    /// <summary>
    /// "Mapper" class representation of the XML String of the ColorLogEntry
    /// This object is used to access and manipulate the data of the given device's color usage log entries.
    /// 
    /// Ergo, this class represents the XML ColorUsageJobLogEntry class, as defined in DataModel\ProductColorLog.xml
    /// </summary>
    public abstract class ColorUsageJobLogEntry
    {


        /// <summary>
        /// The time/date of this color log entry as denoted on the color usage log page. Note, it needs to parsed locally as the product time/date is not guaranteed to reflect the local date/time.
        /// </summary>
        public abstract String JobDateTime { get; }

        /// <summary>
        /// The user account name as associated with this color usage log entry
        /// </summary>
        public abstract String JobUserId { get; }

        /// <summary>
        /// The name of the color entry as associated with the job.
        /// </summary>
        public abstract String JobName { get; }

        /// <summary>
        /// the application name that was the source of hte color entry (ex. word processor, Photoshop)
        /// </summary>
        public abstract String JobApplicationId { get; }


        /// <summary>
        /// The total number if mono pages (equivalent to sides) as denoted on the color usages log page for this particular entry.
        /// </summary>
        public abstract int JobMonoSides { get; }


        /// <summary>
        /// The total number of color pages (equivalent to sides) as denoted on the color usages log page for this particular entry.
        /// </summary>
        public abstract int JobColorSides { get; }

        /// <summary>
        /// The tota number of mono and color pages (grand total) (equivalent to sides) as denoted on the color usages log page for this particular entry.
        /// </summary>
        public abstract int JobTotalSides { get; }


  
        /// <summary>
        /// Constructor to create a "mapper" insatnce of the ColorUsageJobLogEntry object. Not needed
        /// </summary>
        protected ColorUsageJobLogEntry()
        {
           
        }


    }
}
