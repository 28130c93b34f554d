namespace Com.HP.App.HPTools.LogTools
{
    /// <summary>
    /// Kinds of log messages; values from every caller of the loggers.
    /// </summary>
    public enum LogMessageType
    {
        NotSpecified,
        Normal,
        BOTH,
        FILE_ONLY,
        TraceFileOnly,
        Diagnostic,
        Entering,
        Information,
        Informational,
        INFO,
        SPEC,
        Verbose
    }

    /// <summary>
    /// Logger handed to the device-access classes.
    /// </summary>
    public interface ILogger
    {
        void LogInfo(string message);
        void LogInfo(string message, LogMessageType type);
        void LogError(string message, LogMessageType type);
        void LogThreadID(string message, int threadId, LogMessageType type);
    }
}
