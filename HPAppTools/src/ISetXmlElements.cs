/*
 * Declares applying an elements string to a device, which returns a string, plus a LastError
 * property.
 */
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.HPAppTools
{
    public interface ISetXmlElements
    {
        string SetElements(ClientDevice device, string elements);

        string LastError
        {
            get;
        }
    }
}
