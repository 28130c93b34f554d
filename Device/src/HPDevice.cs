using System.Collections.Generic;
using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.Device.Communication;

namespace Com.HP.App.Device
{
    /// <summary>
    /// The numeric values are explicit, so code that stores or casts these as integers keeps
    /// working if members are reordered.
    /// </summary>
    public enum DeviceConnectionType { USB = 0, Network = 1, WSD = 2 };
    /// <summary>
    /// Ready is 0, so a default-initialised DeviceState reads as Ready until an implementation sets
    /// it.
    /// </summary>
    public enum DeviceState {Ready=0,NotReady=1}

    /// <summary>
    /// provides the interface which can be used by LT for communicating with the device
    /// </summary>
    public interface IHPDevice
    {
        /// <summary>
        /// This property can be used for setting a HTTPCommunication Object.
        /// </summary>
        IHttpCommunication HttpCommunication { set;}
        
        /// <summary>
        /// This method returns true if the device is network connected
        /// </summary>
        bool IsNetworkConnected { get; }
        
        /// <summary>
        /// This method returns the friendly name of the device
        /// </summary>
        string PrinterFriendlyName { get; }
        
        /// <summary>
        /// This method returns the print driver name of the device
        /// </summary>
        string PrinterDriverName { get; }
        
        /// <summary>
        /// This method returns the port name of the device
        /// </summary>
        string PortName { get; }
        
        /// <summary>
        /// This method returns the IP address of the device if network connected
        /// </summary>
        string Address { get; }

        /// <summary>
        /// This method returns the MAC address (from data service) of the device if network connected
        /// </summary>
        string MacAddress { get; }

        /// <summary>
        /// This method to refresh the printers MAC cached at client PC
        /// </summary>
        bool StoreMacAddress();

        /// <summary>
        /// This method returns the Make and Model of the device
        /// </summary>
        string MakeAndModelBase { get; }
        /// <summary>
        /// This method returns the Whql Make and Model of the device
        /// </summary>
        string MakeAndModel { get; }
        
        /// <summary>
        /// Make and model string used when matching firmware downloads; it sits beside
        /// MakeAndModelBase and MakeAndModel and need not equal either.
        /// </summary>
        string MakeAndModelFirmwareDownload { get; }
        
        /// <summary>
        /// This method returns the serial number of the device
        /// </summary>
        string SerialNumber { get; }
        /// <summary>
        /// This method returns the FW Revision of the device
        /// </summary>
        System.DateTime? FwRevision { get; }
        /// <summary>
        /// This method returns the ProductNumber#(OID ".1.3.6.1.2.1.1.1.0") of the device throw SNMPv1 get
        /// </summary>
        string ProductNumber { get; }
        /// <summary>
        /// This method returns the serviceID of the device
        /// </summary>
        string ServiceID { get; }
        
        /// <summary>
        /// This method returns the device state, ex. ready or not ready
        /// </summary>
        DeviceState DeviceState { get; }
        
        /// <summary>
        /// This method returns if the device is ready for FW Download
        /// </summary>
        bool IsDeviceFWUpdateReady { get; }
        
        /// <summary>
        /// This method determines if a device supports ePrint
        /// </summary>
        bool IsEPrintCapable { get; }

        //************************Common Network Devices*************************

        /// <summary>
        /// This method returns the ePrint Opt-In URL if the device is ePrinrtCapable
        /// </summary>


        string ePrintOptInUrl { get; }
        /// <summary>
        /// this method is used for assigning the device password to the device to read restricted attributes in the device
        /// </summary>
        string DevicePassword { set; }
        
        /// <summary>
        /// this property returns true if the device password is set, else false
        /// </summary>
        bool IsDevicePasswordSet { get; }
        
        /// <summary>
        /// this method verifies the device password
        /// </summary>
        /// <param name="passwd"></param>
        /// <returns></returns>
        bool TryDevicePassword(string passwd);
        
        /// <summary>
        /// this method is used to send a postscript data to the device
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tcpPort"></param>
        void SendRawDataToDevice(byte[] data , int tcpPort  );

        /// <summary>
        /// this method executes a http get request via the http proxy in the device abstraction layer
        /// The method uses HttpGetRequest implementation specific to the DevMgmt Protocol used by the device
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        HttpResponse HttpGetRequest(HttpRequest request);
        /// <summary>
        /// Returns one response per request; callers can pair results with requests by position
        /// only if the implementation keeps the input order.
        /// </summary>
        List<HttpResponse> MultipleHttpGetRequests(List<HttpRequest> requests);
        /// <summary>
        /// this method executes a http post request via the http proxy in the device abstraction layer
        /// The method uses HttpPostRequest implementation specific to the DevMgmt Protocol used by the device
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        HttpResponse HttpPostRequest(HttpRequest request);

        /// <summary>
        /// this method executes a http put request via the http proxy in the device abstraction layer
        /// The method uses HttpPutRequest implementation specific to the DevMgmt Protocol used by the device
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        HttpResponse HttpPutRequest(HttpRequest request);

        /// <summary>
        /// Completes the verb set with get, post and put; like them, it goes through the device's
        /// management protocol handler.
        /// </summary>
        HttpResponse HttpDeleteRequest(HttpRequest request);
    }
}
