using System.Collections.Generic;
namespace Com.HP.App.Device.DeviceSearch
{
    /// <summary>
    /// This interface exposes all the methods required for the device discovery/search
    /// These methods are used by the Wdf Application and TAF Framework for device discovery/search
    /// </summary>
    public interface ILocalDevices
    {
        /// <summary>
        /// This method is required for Onboarding the new physcial printers, used by Onboarding workflows in OLS TAF
        /// This function takes IPAddress/HostName of a printer and returns the corresponding IHPDevice object if found, else returns null
        /// </summary>
        /// <param name="hostNameOrIpAddress"></param>
        /// <returns></returns>
        IHPDevice GetDeviceByAddress(string hostNameOrIpAddress);
    
        /// <summary>
        /// This method is required for retrieving printer in TAF framework.
        /// This function takes the parameter where we should search to detect the device
        /// </summary>
        /// <param name="printerFriendlyName"></param>
        /// <returns></returns>
        IHPDevice GetDevice(string printerFriendlyName);
        /// <summary>
        /// Narrows the name lookup to a single device type from the supported-list schema.
        /// </summary>
        IHPDevice GetDevice(string printerFriendlyName, DeviceType type);
        /// <summary>
        /// The filter is the deserialised supported-device list; devices are matched against its
        /// groups' model and driver names, and the result may be empty.
        /// </summary>
        List<IHPDevice> FindDevices(SupportedDeviceList deviceListFilter);
    }
}
