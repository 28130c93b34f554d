/*
 * Declares three overloads that write an error number, optionally with a message and format
 * arguments.
 */
namespace Com.HP.App.HPAppTools
{
    internal interface IError
    {
        void WriteLine(string errorNumber);

        void WriteLine(string errorNumber, string msg);

        void WriteLine(string errorNumber, string msg, params object[] formatParams);
    }
}
