namespace Com.HP.HPXML.Mapper {
    /// <summary>
    /// This enum represents the various color spaces supported by this printer.
    /// </summary>
    public enum ColorSpace : int {
        ///<summary>A standard Lab color space.</summary>
        CIELab,
        /// <summary>An XYZ color space that conforms to a IE standard.</summary>
        CIEXYZ,
        /// <summary>A grayscale color space.</summary>
        GrayAdditive,
        /// <summary>A grayscale color space, using colorants to create the colors.</summary>
        GraySubtractive,
        /// <summary>A custom hp RGB color space.</summary>
        hpRGB,
        /// <summary>A standard RGB color space.</summary>
        sRGB,
        /// <summary>An RGB color space defined by adobe.</summary>
        AdobeRGB98,
        /// <summary>The ProPhoto RGB standard defined by kodak.</summary>
        ProPhotoRGB,
        /// <summary>The SWOP CMYK standard.</summary>
        SWOPCMYK,
        /// <summary>The CMYK standard for Europe.</summary>
        EUROCMYK,
        /// <summary>The CMYK standard for Japan.</summary>         
        DICCMYK,
        /// <summary>Another Japan CMYK standard.</summary>
        TOYOCMYK,
        /// <summary>The proprietary CMYK for this printer's engine.</summary>
        dCMYK,
        /// <summary>The proprietary RGB for this printer's engine.</summary>
        dRGB,
        /// <summary>An RGB/CMY color space for destination colorant table tags.</summary>
        dCMY,
        /// <summary>YCrCb digital color space.</summary>
        YCbCr,
        /// <summary>Pantone color space.</summary>
        Pantone
    };

    /// <summary>
    /// This interface determines what methods of the color usage job
    /// log can be queried from a program. These methods allow getters and 
    /// setters without directly accessing the ColorUsageJobLog's XmlDataModel
    /// </summary>
    public interface ColorUsageLogElementMapper {
        /// <summary>
        /// This method returns the current product name of the printer for 
        /// whom the color usage job log data is being accessed.
        /// </summary>
        string ProductName { get;}

        /// <summary>
        /// This method returns the serial number of the printer associated 
        /// with this color usage job log data.
        /// </summary>
        string ProductSerialNumber { get;}
        
        /// <summary>
        /// This method returns an array containing all of the color usage job
        /// log entries stored in the current ColorUsageJobLog object.
        /// </summary>
        ColorUsageJobLogEntry[] ColorUsageJobLogList { get;}

        /// <summary>
        /// This method returns the total number of entries in the color usage
        /// job log. Note: In an instance where the max allowed color usage job
        /// log entries is less than the total, this number will reflect the total
        /// number of entries that the log <i>would</i> have if it could store 
        /// them all.
        /// </summary>
        int LogTotalEntries { get;}

        /// <summary>
        /// This method returns the log's total number of mono sides. The 
        /// total number of mono sides is a summation of all mono sides
        /// from every page in every job in this log.
        /// Note: In an instance where the max allowed color usage job
        /// log entries is less than the total, this number will reflect the total
        /// number of mono sides that <i>all</i> of the printed pages would have totalled,
        /// including the pages from jobs that weren't stored in the color usage job log.
        /// </summary>
        int LogTotalMonoSides { get;}

        /// <summary>
        /// This method returns the log's total number of color sides. The
        /// total number of color sides is a summation of all color sides 
        /// from every page in every job in this log.
        /// Note: In an instance where the max allowed color usage job
        /// log entries is less than the total, this number will reflect the total
        /// number of color sides that <i>all</i> of the printed pages would have totalled,
        /// including the pages from jobs that weren't stored in the color usage job log.
        /// </summary>
        int LogTotalColorSides { get;}

        /// <summary>
        /// This method returns the log's total number of color and mono sides.
        /// The total number of sides is a summation of mono and color sides from
        /// every page in every job in this log.
        /// Note: In an instance where the max allowed color usage job
        /// log entries is less than the total, this number will reflect the total
        /// number of sides that <i>all</i> of the printed pages would have totalled,
        /// including the pages from jobs that weren't stored in the color usage job log.
        /// </summary>
        int LogTotalSides { get;}

        /// <summary>
        /// This method clears the entire color usage job log
        /// </summary>
        void ClearColorUsageJobLog();
    }
}
