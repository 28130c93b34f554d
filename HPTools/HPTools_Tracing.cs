namespace Com.HP.App.HPTools
{
    /// <summary>
    /// Trace levels of the program's parts (DebugOutput levels).
    /// </summary>
    public enum HPTools_Tracing
    {
        HPTools_Tracing_HPApp = 3
    }
}
