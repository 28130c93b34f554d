/*
 * Declares the contract for the fax receive page: support and enable flags, fax upload to a named
 * host, fax forwarding to a number, and SetFaxToPrint. Upload and forwarding are each turned on by
 * a Set method that takes the host name or number and returns a bool. The interface does not fix
 * what that bool reports.
 */
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// An element mapper to handle the Fax Receive Page.
    /// </summary>
    public interface FaxReceiveElementMapper
    {
        #region Getters

        #region Printer

        bool IsFaxSupported { get; }
        bool IsFaxEnabled { get; }
        bool IsFaxUploadSupported { get; }

        #endregion

        #region Fax Upload

        bool IsFaxUploadEnabled { get; }
        string FaxMasterHostname { get; }
        bool SetFaxUploadEnabled(string hostname);

        #endregion

        #region Fax Forward

        bool IsFaxForwardEnabled { get; }
        /// <summary>
        /// The forward number can be changed through this property as well as passed to
        /// SetFaxForwardEnabled. Both paths take the number as a string.
        /// </summary>
        string FaxForwardNumber { get; set; }
        bool SetFaxForwardEnabled(string forwardNumber);

        #endregion
        #endregion

        #region Setters

        void SetFaxToPrint();
        #endregion

    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion
}
