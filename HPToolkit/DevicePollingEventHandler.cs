namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// Told that polling of a printer (or of all printers) is turned on or off.
    /// </summary>
    public delegate void DevicePollingEventHandler(object sender, DevicePollingEventArgs e);
}
