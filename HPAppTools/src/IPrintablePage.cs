/*
 * Declares a single parameterless method for pages that can print.
 */
namespace Com.HP.App.HPAppTools
{
    public interface IPrintablePage
    {
        void PrintPage();
    }
}
