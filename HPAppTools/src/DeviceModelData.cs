using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// Answers an external application's request for a printer's model (the product files' property
    /// "DeviceModel", asked for over IPC through ExternalApplicationData).
    /// </summary>
    public class DeviceModelData : IApplicationData
    {
        public string GetApplicationData(ClientDevice device, out string error)
        {
            error = null;
            return device.ModelName;
        }
    }
}
