namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels by kind of message (DebugOutput levels).
    /// </summary>
    public enum DEBUG_LEVEL
    {
        ERROR_MESSAGES = 1,
        USER_ACTION = 2,
        INCOMING_DATA = 3
    }
}
