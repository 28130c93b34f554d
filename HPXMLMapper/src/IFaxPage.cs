namespace Com.HP.HPXML.Mapper
{
	#region Edit Here
	#region Interface Specifications
	/// <summary>
    /// Describes fax page compression formats.
    /// </summary>
    public enum FaxCompressionMethod
    {
        /// <summary>
        /// Compression applied to a page's data.
        /// </summary>
        jbig, mh, mmr, mr, none, zip
    }

	/// <summary>
    /// Describes a type of file
    /// </summary>
    public enum FileType
    {
        bmp, gif, jpeg, mtiff, pdf, png, swf, tiff
    }

	/// <summary>
	/// Implement these to describe a fax page
	/// </summary>
    public interface FaxPage
    {
        #region Getters
        string PageID { get; }
        /// <summary>
        /// The page number is a string, not an integer.
        /// </summary>
        string PageNumber { get; }
        FaxCompressionMethod FaxCompressionMethod { get; }
        /// <summary>
        /// ColorSpace is meaningful only when this is true.
        /// </summary>
        bool ColorSpaceSupported { get; }
        ColorSpace ColorSpace { get; }
        FileType FileType { get; }
        /// <summary>
        /// Raw page bytes, stored in the format given by FileType and FaxCompressionMethod.
        /// </summary>
        byte[] PageData { get; }
        #endregion

        #region Fax Receive
        /// <summary>
        /// Tells the device this page has been received.
        /// </summary>
        string ConfirmPageReceived();
        #endregion
    }
    #endregion Interface Specifications
	#region Implemented Interface Specifications
    #endregion
	#endregion Edit Here
}
