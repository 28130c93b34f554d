/*
 * Reads and writes registry values addressed by a hive, a key path and a value name, with methods
 * for string, multi-string and DWORD values, a key-existence check and a sub-key listing.
 */
using System.Collections.Generic;

namespace Com.HP.App.HPTools.Registry
{
    /// <summary>
    /// The registry hives the callers read and write.
    /// </summary>
    public enum RegistryHive
    {
        LocalMachine,
        CurrentUser
    }

    /// <summary>
    /// Access to registry values.
    /// </summary>
    public interface IRegistry
    {
        string ReadStringValue(RegistryHive hive, string path, string name);
        List<string> ReadMultiStringValue(RegistryHive hive, string path, string name);
        uint ReadDwordValue(RegistryHive hive, string path, string name);
        bool DoesRegistryKeyExist(RegistryHive hive, string path, string valueName);
        List<string> GetSubKeyNames(RegistryHive hive, string path);
        /// <summary>
        /// In the Set methods, key is the name of the value written under path, not a sub-key.
        /// </summary>
        void SetMultiStringValue(RegistryHive hive, string path, string key, List<string> values);
        void SetDwordValue(RegistryHive hive, string path, string key, uint value);
        void SetStringValue(RegistryHive hive, string path, string key, string value);
    }
}
