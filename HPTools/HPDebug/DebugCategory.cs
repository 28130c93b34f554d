namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels by name (DebugOutput levels).
    /// </summary>
    public enum DebugCategory
    {
        medium = 3
    }
}
