using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// provide app information upon request.
    /// </summary>
    public interface IApplicationData
    {
        /// <summary>
        /// Returns the data and reports any failure through the error out parameter.
        /// </summary>
        string GetApplicationData(ClientDevice device, out string error);
    }

}
