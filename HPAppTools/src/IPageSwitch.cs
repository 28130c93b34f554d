namespace Com.HP.App.HPAppTools
{
    public interface IPageSwitch
    {
        /// <summary>
        /// Each application flow page class should implement this public method
        /// return true if successfully switched to original page flow else false
        /// </summary>
        bool SwitchToNextPage();
    }
}
