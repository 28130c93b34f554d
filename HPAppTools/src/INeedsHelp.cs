namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// This should be implemented by all pages that want to support Help requests.
    /// </summary>
    /// <remarks>
    /// Note that pages query supported help, and can thus turn the help button on and off
    /// dynamically based on state.
    /// </remarks>
    public interface INeedsHelp
    {
        /// <summary>
        /// Read on each query, so the help button can follow the page state.
        /// </summary>
        bool SupportsHelp { get; }
        void DisplayHelp();
    }

}
