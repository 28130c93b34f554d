namespace Com.HP.App.HPTools.LogTools
{
    /// <summary>
    /// The data-access logger: writes its messages to the debug trace while logging is on. While
    /// private data is being sent (e.g. a Wi-Fi pass phrase), messages are replaced by a marker.
    /// </summary>
    public class HPLogger
    {
        private bool _logging;
        private bool _privateData;

        public HPLogger(bool initiateLogging)
        {
            _logging = initiateLogging;
        }

        /// <summary>
        /// Turns logging on or off.
        /// </summary>
        public bool InitiateLogging
        {
            set { _logging = value; }
        }

        /// <summary>
        /// While true, the text of each message is kept out of the trace.
        /// </summary>
        public bool SetPrivateData
        {
            set { _privateData = value; }
        }

        public void LogInfo(string message, LogMessageType type)
        {
            Write("INFO", message, type);
        }

        public void LogError(string message, LogMessageType type)
        {
            Write("ERROR", message, type);
        }

        private void Write(string kind, string message, LogMessageType type)
        {
            if (_logging)
            {
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("HPLogger {0} [{1}] {2}", Com.HP.App.HPTools.HPDebug.DebugOutput.FLOW_LEVEL, kind, type, _privateData ? "(private data)" : message);
            }
        }
    }
}
