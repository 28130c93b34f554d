/*
 * Declares an interface that resolves and checks device MAC addresses.
 */
namespace Com.HP.App.Device.Discovery
{
    public interface IDeviceDiscovery
    {
        string GetIPAddress(string macAddress);
        string IsValidMAC(string macAddress);
    }
}
