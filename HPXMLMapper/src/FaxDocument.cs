/*
 * Describes one fax document: a string ID and URL, an int fax log ID, its pages, and whether the
 * document is complete. GetFaxPage looks up a page by a string ID, the same type as
 * FaxPage.PageID, even though it is declared under the Setters region.
 */
namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
	/// <summary>
	/// Implement these to describe a Fax Document
	/// </summary>
    public interface FaxDocument
    {
        #region Getters
        string DocumentID { get; }
        string DocumentUrl { get; }
        int FaxLogID { get; }
        FaxPage[] FaxPages { get; }
        #endregion

        #region Setters
        FaxPage GetFaxPage(string pageID);
        #endregion

        #region Fax Receive
        bool IsFaxDocumentComplete { get; }
        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion Edit Here
}
