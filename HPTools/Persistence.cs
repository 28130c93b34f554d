using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// An object the program keeps between runs through the PersistenceManager; it must be
    /// [Serializable].
    /// </summary>
    public interface IObjectPersistence
    {
    }

    /// <summary>
    /// A kept true/false value.
    /// </summary>
    [Serializable]
    public class PersistedBoolean : IObjectPersistence
    {
        public PersistedBoolean(bool value)
        {
            BooleanValue = value;
        }

        public bool BooleanValue { get; set; }
    }

    /// <summary>
    /// A kept text value.
    /// </summary>
    [Serializable]
    public class PersistedString : IObjectPersistence
    {
        public PersistedString(string value)
        {
            StringValue = value;
        }

        public string StringValue { get; set; }
    }

    /// <summary>
    /// Keeps objects between runs, each in its own file (binary serialization) under the user's
    /// application data: AppName/Persistence/&lt;port name&gt;/&lt;key&gt;.bin.
    /// </summary>
    public static partial class PersistenceManager
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// The object kept for a printer under a key; null when none is kept.
        /// </summary>
        public static object GetObject(string portName, string key)
        {
            string file = FileOf(portName, key);
            lock (_lock)
            {
                if (!File.Exists(file))
                {
                    return null;
                }
                using (Stream stream = File.OpenRead(file))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// Keeps an object for a printer under a key, replacing what was kept.
        /// </summary>
        public static void SetObject(string portName, string key, IObjectPersistence value)
        {
            string file = FileOf(portName, key);
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (Stream stream = File.Create(file))
                {
                    new BinaryFormatter().Serialize(stream, value);
                }
            }
        }

        private static string FileOf(string portName, string key)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), (string)Preferences.GetValue("AppName"),
                "Persistence", Safe(portName), Safe(key) + ".bin");
        }

        private static string Safe(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
    }
}
