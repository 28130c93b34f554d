/*
 * Holds four product strings read from a device: service ID, product number, name and serial
 * number. They are set once in the constructor, exposed read-only, and read by TMCarePackDevice
 * when it builds offer requests.
 */
namespace Com.HP.App.HPAppTools
{
    public class TMProductInfo
    {
        #region Member variables

        private string _serviceId;
        private string _printerNumber;
        private string _productName;
        private string _serialNumber;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TMProductInfo class which holds the
        /// product details of a ClientDevice.
        /// </summary>
        public TMProductInfo(string serviceId, string printerNumber, string productName, string serialNumber)
        {
            _serviceId = serviceId;
            _printerNumber = printerNumber;
            _productName = productName;
            _serialNumber = serialNumber;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// GetProductInstallDate reads the first five characters as a two-digit year and a
        /// three-digit day of the year.
        /// </summary>
        public string ServiceID
        {
            get { return _serviceId; }
        }

        public string PrinterNumber
        {
            get { return _printerNumber; }
        }

        public string ProductName
        {
            get { return _productName; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
        }
        #endregion
    }
}
