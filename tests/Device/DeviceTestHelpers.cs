/*
 * Supplies the fixtures for the device tests. DeviceFolder copies the printer stubs into a fresh
 * temporary folder and makes it the current directory until disposed. SupportedList deserializes
 * the supported device list from an embedded resource. MemoryRegistry stands in for the registry
 * so tests can list exactly what was written, and CannedStream replays a fixed reply while keeping
 * what the code under test sends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Com.HP.App.Device.DeviceSearch;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.Registry;

namespace Tests.Device
{
    /// <summary>
    /// A copy of stubs/printer in a temporary folder, made the current directory; disposing
    /// restores the directory and removes the copy.
    /// </summary>
    public sealed class DeviceFolder : IDisposable
    {
        /// <summary>
        /// All tests write to this one log file in the temp folder.
        /// </summary>
        public static readonly ILogger Logger = new FileLogger(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "device-tests.log"));

        private readonly string _previous = Directory.GetCurrentDirectory();
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));

        public DeviceFolder()
        {
            Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "printer"), Path);
            Directory.SetCurrentDirectory(Path);
        }

        /// <summary>
        /// The supported device list embedded in HPDevice.
        /// </summary>
        public static SupportedDeviceList SupportedList()
        {
            // The stream is disposed once the list has been deserialized.
            using (Stream stream = typeof(SupportedDeviceList).Assembly.GetManifestResourceStream("HPDevice.DeviceSearch.SupportedDeviceList.xml"))
            {
                return (SupportedDeviceList)new XmlSerializer(typeof(SupportedDeviceList)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Copies files first, then recurses into each subfolder; the target is always a fresh
        /// folder, so nothing already exists there.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, System.IO.Path.Combine(to, System.IO.Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, System.IO.Path.Combine(to, System.IO.Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            // The process leaves the folder before it is deleted, so it no longer sits inside it.
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(Path, true);
        }
    }

    /// <summary>
    /// IRegistry in memory; each Set call is also recorded as "hive\path\key=value" (values of a
    /// multi-string joined by '|').
    /// </summary>
    public class MemoryRegistry : IRegistry
    {
        /// <summary>
        /// Every write is kept in call order, including repeated writes that overwrite the same
        /// value.
        /// </summary>
        public readonly List<string> Sets = new List<string>();
        /// <summary>
        /// Values are keyed by "hive\path\name", using the hive enum's name, e.g.
        /// "LocalMachine\D\Q1\d".
        /// </summary>
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        private object Get(RegistryHive hive, string path, string name)
        {
            object value;
            return _values.TryGetValue(hive + "\\" + path + "\\" + name, out value) ? value : null;
        }

        private void Set(RegistryHive hive, string path, string key, object value, string text)
        {
            _values[hive + "\\" + path + "\\" + key] = value;
            Sets.Add(hive + "\\" + path + "\\" + key + "=" + text);
        }

        public string ReadStringValue(RegistryHive hive, string path, string name) { return Get(hive, path, name) as string; }
        public List<string> ReadMultiStringValue(RegistryHive hive, string path, string name) { return Get(hive, path, name) as List<string>; }
        /// <summary>
        /// A value that is absent or is not a uint reads as 0.
        /// </summary>
        public uint ReadDwordValue(RegistryHive hive, string path, string name) { return (Get(hive, path, name) as uint?) ?? 0; }
        public bool DoesRegistryKeyExist(RegistryHive hive, string path, string valueName) { return Get(hive, path, valueName) != null; }
        public List<string> GetSubKeyNames(RegistryHive hive, string path)
        {
            string prefix = hive + "\\" + path + "\\";
            // Only names with a further backslash after the prefix count as subkeys, e.g. path "P"
            // with stored key "LocalMachine\P\Q1\USB007\k" gives "Q1". A value stored directly
            // under the path is not listed, and Distinct merges names shared by several values.
            return _values.Keys.Where(k => k.StartsWith(prefix) && k.IndexOf('\\', prefix.Length) > 0)
                               .Select(k => k.Substring(prefix.Length, k.IndexOf('\\', prefix.Length) - prefix.Length)).Distinct().ToList();
        }
        public void SetMultiStringValue(RegistryHive hive, string path, string key, List<string> values) { Set(hive, path, key, values, string.Join("|", values)); }
        public void SetDwordValue(RegistryHive hive, string path, string key, uint value) { Set(hive, path, key, value, value.ToString()); }
        public void SetStringValue(RegistryHive hive, string path, string key, string value) { Set(hive, path, key, value, value); }
    }

    /// <summary>
    /// A connection whose reads give a canned reply; what is written goes to Sent.
    /// </summary>
    public class CannedStream : MemoryStream
    {
        public readonly MemoryStream Sent = new MemoryStream();

        /// <summary>
        /// Reads come from the reply's UTF-8 bytes, starting at position 0.
        /// </summary>
        public CannedStream(string reply) : base(Encoding.UTF8.GetBytes(reply)) { }

        public string SentText { get { return Encoding.UTF8.GetString(Sent.ToArray()); } }

        /// <summary>
        /// Writes go to Sent instead of the base buffer, so they neither overwrite the reply nor
        /// move the read position.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) { Sent.Write(buffer, offset, count); }
    }
}
