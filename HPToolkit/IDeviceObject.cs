namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// An object the program keeps in a printer's property bag.
    /// </summary>
    public interface IDeviceObject
    {
    }
}
