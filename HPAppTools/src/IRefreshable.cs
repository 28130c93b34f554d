/*
 * Declares one method for objects whose settings can be reloaded.
 */
namespace Com.HP.App.HPAppTools
{
    public interface IRefreshable
    {
        void RefreshSettings();
    }
}
