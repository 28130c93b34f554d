namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace level of messages kept in a released program (a DebugOutput level).
    /// </summary>
    public enum HPDebugLogLevel
    {
        HPDEBUG_LOG_LEVEL_PROD = 1
    }
}
