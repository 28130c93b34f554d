using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.HP.App.HPTools.Storage;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// The program's preferences: typed values read from the defaults file, with the values set at
    /// run time kept in a user file that is read over them.
    /// A preferences file holds &lt;Preference key=".." type="System.Int32"&gt;value&lt;/Preference&gt;
    /// elements; a value without a type is a string. A relative "...Directory" value is taken from
    /// the RootDirectory.
    /// </summary>
    public static partial class Preferences
    {
        private static Hashtable _values = new Hashtable();
        private static string _userFile;

        /// <summary>
        /// Loads the defaults file of the program's folder (defaults/preferences.xml), then the
        /// user file (AppName/preferences.xml in the user's application data) if it exists.
        /// </summary>
        public static void Load(string rootDirectory)
        {
            _values["RootDirectory"] = rootDirectory;
            Read(Path.Combine(rootDirectory, "defaults/preferences.xml"));
            _userFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), (string)_values["AppName"], "preferences.xml");
            if (File.Exists(_userFile))
            {
                Read(_userFile);
            }
        }

        public static object GetValue(string key)
        {
            lock (_values)
            {
                return _values[key];
            }
        }

        /// <summary>
        /// Sets a string value and keeps it in the user file.
        /// </summary>
        public static void SetElement(string key, string value)
        {
            lock (_values)
            {
                _values[key] = value;
                XmlDocument doc = new XmlDocument();
                if (File.Exists(_userFile))
                {
                    doc.Load(_userFile);
                }
                else
                {
                    doc.AppendChild(doc.CreateElement("Preferences"));
                }
                XmlElement element = (XmlElement)doc.DocumentElement.SelectSingleNode("Preference[@key='" + key + "']");
                if (element == null)
                {
                    element = doc.CreateElement("Preference");
                    element.SetAttribute("key", key);
                    doc.DocumentElement.AppendChild(element);
                }
                element.InnerText = value;
                Directory.CreateDirectory(Path.GetDirectoryName(_userFile));
                doc.Save(_userFile);
            }
        }

        /// <summary>
        /// The DfA section (element DfA) of the defaults file; null when it has none.
        /// </summary>
        public static ManifestDfA GetDfASection()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine((string)GetValue("RootDirectory"), "defaults/preferences.xml"));
            XmlNode section = doc.DocumentElement.SelectSingleNode("DfA");
            return section == null ? null : (ManifestDfA)new XmlSerializer(typeof(ManifestDfA)).Deserialize(new XmlNodeReader(section));
        }

        private static void Read(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Preference"))
            {
                string key = element.GetAttribute("key");
                object value = ToValue(element.GetAttribute("type"), element.InnerText);
                if (key.EndsWith("Directory") && value is string && !Path.IsPathRooted((string)value))
                {
                    value = Path.Combine((string)_values["RootDirectory"], (string)value);
                }
                _values[key] = value;
            }
        }

        /// <summary>
        /// Converts the text of a typed value; used for preferences and for device properties.
        /// </summary>
        public static object ToValue(string type, string text)
        {
            if (string.IsNullOrEmpty(type) || type == "System.String")
            {
                return text;
            }
            if (type == "System.IntPtr")
            {
                return new IntPtr(long.Parse(text));
            }
            return Convert.ChangeType(text, Type.GetType(type), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
