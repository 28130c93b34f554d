using System;
using System.IO;

namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Trace levels; a message is written when its level is at or below the level set at start.
    /// </summary>
    public enum DebugLevel
    {
        ShowInternalState = 3,
        Medium = 2,
        Flow = 3,
        Verbose_Debug = 4,
        _EXTRAINFO = 4
    }

    /// <summary>
    /// Debug tracing to a file, off until Start is called.
    /// </summary>
    public static class DebugOutput
    {
        public enum Category
        {
            Trace = 1
        }

        /// <summary>
        /// Trace levels by number.
        /// </summary>
        public enum HTEditDebugLevels
        {
            Level1 = 1,
            Level2 = 2
        }

        /// <summary>
        /// Trace levels of errors.
        /// </summary>
        public enum HPDebugLevel
        {
            DBG_ERROR = 1
        }

        public const int ERROR_WARNING_LEVEL = 1;
        public const int ALR_LEVEL = 2;
        public const int FLOW_LEVEL = 3;

        /// <summary>
        /// Trace levels of the alerts part.
        /// </summary>
        public const int TRACEINIT = 1;
        public const int TRACE_HIGH = 2;
        public const int TRACE_MODERATE = 3;
        public const int MED_PRIORITY_MESSAGES = 3;
        public const int LO_PRIORITY_MESSAGES = 4;

        private static readonly object _lock = new object();
        private static TextWriter _writer;
        private static int _level;

        /// <summary>
        /// Starts tracing messages up to the given level into the given file (again: the file is
        /// shared with the earlier writer).
        /// </summary>
        public static void Start(string path, int level)
        {
            lock (_lock)
            {
                _writer = TextWriter.Synchronized(new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true });
                _level = level;
            }
        }

        public static bool IsDebugEnabled()
        {
            return _writer != null;
        }

        public static void WriteLine(string message, int level)
        {
            if (_writer != null && level <= _level)
            {
                _writer.WriteLine("{0:HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, message);
            }
        }

        public static void WriteLine(string format, int level, params object[] args)
        {
            if (_writer != null && level <= _level)
            {
                WriteLine(string.Format(format, args), level);
            }
        }

        public static void WriteLine(string format, DebugLevel level, params object[] args)
        {
            WriteLine(format, (int)level, args);
        }

        public static void WriteLine(string format, DebugPriority priority, params object[] args)
        {
            WriteLine(format, (int)priority, args);
        }

        public static void WriteLine(string format, HPDebugLevel level, params object[] args)
        {
            WriteLine(format, (int)level, args);
        }

        public static void WriteLine(string message, Category category)
        {
            WriteLine(message, (int)category);
        }

        public static void WriteLine(string message, DebugCategory category)
        {
            WriteLine(message, (int)category);
        }

        public static void Write(string message, DebugCategory category)
        {
            WriteLine(message, (int)category);
        }

        /// <summary>
        /// Writes the bytes as UTF-8 text (a document received from a printer).
        /// </summary>
        public static void WriteByteArray(byte[] bytes, int level)
        {
            if (_writer != null && level <= _level && bytes != null)
            {
                _writer.WriteLine(System.Text.Encoding.UTF8.GetString(bytes));
            }
        }
    }
}
