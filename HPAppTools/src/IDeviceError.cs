/*
 * Declares one method that returns an error as a string.
 */
namespace Com.HP.App.HPAppTools
{
    public interface IDeviceError
    {
        string RetrieveError();
    }
}
