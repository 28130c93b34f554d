namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels by number (DebugOutput levels).
    /// </summary>
    public enum TRACELEVEL
    {
        TRACE1 = 1,
        TRACE2 = 2,
        TRACE4 = 4
    }
}
