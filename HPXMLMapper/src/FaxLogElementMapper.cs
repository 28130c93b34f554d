using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// An element mapper to handle the Fax Log Page.
    /// </summary>
    public interface FaxLogElementMapper
    {
        #region Fax

        bool IsFaxSupported { get; }
        bool IsFaxEnabled { get; }

        #endregion

        #region Fax Log Entries

        /// <summary>
        /// Each read returns the fax log entries as an array.
        /// </summary>
        FaxLogEntry[] LogEntries { get; }

        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion
}
