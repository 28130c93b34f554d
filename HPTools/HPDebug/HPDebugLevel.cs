namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels by number (DebugOutput levels).
    /// </summary>
    public enum HPDebugLevel
    {
        Level_1 = 1,
        Level_3 = 3,
        Level_4 = 4,
        Level_5 = 5
    }
}
