namespace Com.HP.HPXML
{
    /// <summary>
    /// Base of every device data object: an object read from, or to be written to, a printer
    /// document.
    /// </summary>
    public abstract class XmlDataModel
    {
        /// <summary>
        /// The object as the body of a request to the printer.
        /// </summary>
        public abstract string ExtractXmlData();
    }
}
