/*
 * Logs to a text file by reopening and appending for every message, so no file stays open between
 * calls; all four ILogger methods funnel into one Write that prefixes a timestamp, a kind label
 * and the message type.
 */
using System;
using System.IO;

namespace Com.HP.App.HPTools.LogTools
{
    /// <summary>
    /// ILogger that appends each message, with its time and type, to a file.
    /// </summary>
    public class FileLogger : ILogger
    {
        private readonly string _path;
        /// <summary>
        /// Static, so one lock covers every FileLogger instance, even those with different paths;
        /// without it concurrent appends to one file could interleave or fail on sharing.
        /// </summary>
        private static readonly object _lock = new object();

        public FileLogger(string path)
        {
            _path = path;
        }

        public void LogInfo(string message)
        {
            LogInfo(message, LogMessageType.Normal);
        }

        public void LogInfo(string message, LogMessageType type)
        {
            Write("INFO", message, type);
        }

        public void LogError(string message, LogMessageType type)
        {
            Write("ERROR", message, type);
        }

        public void LogThreadID(string message, int threadId, LogMessageType type)
        {
            Write("THREAD " + threadId, message, type);
        }

        private void Write(string kind, string message, LogMessageType type)
        {
            lock (_lock)
            {
                // Each line ends with Environment.NewLine, e.g. "... ERROR [Normal] text"; for
                // LogThreadID the kind is THREAD followed by the id.
                File.AppendAllText(_path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}",
                    DateTime.Now, kind, type, message, Environment.NewLine));
            }
        }
    }
}
