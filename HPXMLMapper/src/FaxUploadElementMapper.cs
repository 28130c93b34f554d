/*
 * Declares the contract for the fax upload page. Its support, enable, host name and
 * SetFaxUploadEnabled members have the same names and types as those on the fax receive mapper. It
 * adds the array of FaxDocument items, and GetFaxDocument fetches one by a string ID, the same
 * type as FaxDocument.DocumentID.
 */
using Com.HP.HPXML.Mapper;

namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
    /// <summary>
    /// An element mapper to handle the Fax Upload Page.
    /// </summary>
    public interface FaxUploadElementMapper
    {
        #region Getters

        #region Printer

        bool IsFaxSupported { get; }
        bool IsFaxEnabled { get; }
        bool IsFaxUploadSupported { get; }

        #endregion

        #region Server

        bool IsFaxUploadEnabled { get; }
        string FaxMasterHostname { get; }
        bool SetFaxUploadEnabled(string hostname);

        FaxDocument[] FaxDocuments { get; }

        #endregion
        #endregion

        #region Setters

        FaxDocument GetFaxDocument(string documentID);

        #endregion

    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion
}
