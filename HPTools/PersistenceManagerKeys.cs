using System.IO;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// Objects kept for the whole program (AppName/Persistence/&lt;key&gt;.bin) and objects kept
    /// per model of a printer (AppName/Persistence/&lt;port name&gt;/&lt;model&gt;_&lt;key&gt;.bin).
    /// </summary>
    public static partial class PersistenceManager
    {
        public static object GetObject(string key)
        {
            return GetObject(string.Empty, key);
        }

        public static void SetObject(string key, IObjectPersistence value)
        {
            SetObject(string.Empty, key, value);
        }

        public static object GetObject(string model, string portName, string key)
        {
            return GetObject(portName, model + "_" + key);
        }

        public static void SetObject(string model, string portName, string key, IObjectPersistence value)
        {
            SetObject(portName, model + "_" + key, value);
        }

        /// <summary>
        /// Whether any object is kept for a printer.
        /// </summary>
        public static bool ObjectExists(string portName)
        {
            return Directory.Exists(Path.GetDirectoryName(FileOf(portName, "any")));
        }
    }
}
