/*
 * Implements IRegistry over the Windows registry: every method opens the key at path under the
 * hive's root, reads or writes one value, and disposes the key before returning. Reads only open
 * existing keys; writes create the key path first.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Com.HP.App.HPTools.Registry
{
    /// <summary>
    /// IRegistry over Microsoft.Win32.Registry. A value or key that is missing reads as null
    /// (0 for a DWORD, an empty list for sub-keys).
    /// </summary>
    public class Registry : IRegistry
    {
        private static RegistryKey Root(RegistryHive hive)
        {
            // Any hive other than LocalMachine goes to CurrentUser.
            return hive == RegistryHive.LocalMachine ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
        }

        private static object Read(RegistryHive hive, string path, string name)
        {
            using (RegistryKey key = Root(hive).OpenSubKey(path))
            {
                // OpenSubKey returns null for a missing path, which then reads as a missing value.
                return key == null ? null : key.GetValue(name);
            }
        }

        public string ReadStringValue(RegistryHive hive, string path, string name)
        {
            object value = Read(hive, path, name);
            return value == null ? null : value.ToString();
        }

        public List<string> ReadMultiStringValue(RegistryHive hive, string path, string name)
        {
            // A value of another kind, such as a single string, is not a string array and reads as
            // null.
            string[] value = Read(hive, path, name) as string[];
            return value == null ? null : new List<string>(value);
        }

        public uint ReadDwordValue(RegistryHive hive, string path, string name)
        {
            object value = Read(hive, path, name);
            // A DWORD comes back as int; the unchecked cast keeps its bits, so a stored -1 reads
            // as 4294967295.
            return value == null ? 0 : unchecked((uint)(int)value);
        }

        public bool DoesRegistryKeyExist(RegistryHive hive, string path, string valueName)
        {
            using (RegistryKey key = Root(hive).OpenSubKey(path))
            {
                // A null or empty valueName checks only that the key exists.
                return key != null && (string.IsNullOrEmpty(valueName) || key.GetValue(valueName) != null);
            }
        }

        public List<string> GetSubKeyNames(RegistryHive hive, string path)
        {
            using (RegistryKey key = Root(hive).OpenSubKey(path))
            {
                return key == null ? new List<string>() : new List<string>(key.GetSubKeyNames());
            }
        }

        public void SetMultiStringValue(RegistryHive hive, string path, string key, List<string> values)
        {
            Set(hive, path, key, values.ToArray(), RegistryValueKind.MultiString);
        }

        public void SetDwordValue(RegistryHive hive, string path, string key, uint value)
        {
            // Stored as an int with the same bits: 4294967295 is written as -1.
            Set(hive, path, key, unchecked((int)value), RegistryValueKind.DWord);
        }

        public void SetStringValue(RegistryHive hive, string path, string key, string value)
        {
            Set(hive, path, key, value, RegistryValueKind.String);
        }

        private static void Set(RegistryHive hive, string path, string name, object value, RegistryValueKind kind)
        {
            // CreateSubKey opens the key writable, creating any missing part of path.
            using (RegistryKey key = Root(hive).CreateSubKey(path))
            {
                key.SetValue(name, value, kind);
            }
        }
    }
}
