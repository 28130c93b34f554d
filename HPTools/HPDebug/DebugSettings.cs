namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels by number (DebugOutput levels).
    /// </summary>
    public struct DebugSettings
    {
        public const int DbgOutputLevel_1 = 1;
        public const int DbgOutputLevel_2 = 2;
        public const int DbgOutputLevel_3 = 3;
        public const int DbgOutputLevel_4 = 4;
        public const int DbgOutputLevel_5 = 5;
    }
}
