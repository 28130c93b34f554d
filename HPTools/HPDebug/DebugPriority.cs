namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels by priority (DebugOutput levels): the higher the priority, the lower the level.
    /// </summary>
    public enum DebugPriority
    {
        CRITICAL = 1,
        HIGH = 2,
        MED = 3
    }
}
