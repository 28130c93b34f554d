using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// Strings of a ".properties" file (key=value lines, '#' comments), for the language of a
    /// culture. A relative file is taken from the program's folder (the RootDirectory preference).
    /// </summary>
    public class StringFactory
    {
        private readonly Hashtable _strings = new Hashtable();
        private readonly CultureInfo _culture;

        public StringFactory(string propertiesFile, string cultureName)
        {
            string file = Path.Combine((string)Preferences.GetValue("RootDirectory"), propertiesFile);
            _culture = CultureInfo.GetCultureInfo(cultureName ?? string.Empty);
            if (File.Exists(file))
            {
                Read(file);
            }
        }

        private void Read(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                int equals = line.IndexOf('=');
                if (equals > 0 && !line.TrimStart().StartsWith("#"))
                {
                    _strings[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim().Replace("\\n", "\n");
                }
            }
        }

        /// <summary>
        /// The string of a key, or the key itself when the file has none; null for no key.
        /// </summary>
        public string GetString(string key)
        {
            string value = key == null ? null : (string)_strings[key];
            return value ?? key;
        }

        /// <summary>
        /// Two-letter language of the culture; "en" for the invariant culture.
        /// </summary>
        public string Language
        {
            get { return _culture.Name.Length == 0 ? "en" : _culture.TwoLetterISOLanguageName; }
        }

        /// <summary>
        /// Two-letter country of the culture; "US" when the culture names none.
        /// </summary>
        public string Country
        {
            get { return _culture.Name.Contains("-") ? new RegionInfo(_culture.Name).TwoLetterISORegionName : "US"; }
        }

        /// <summary>
        /// The printer whose strings these are.
        /// </summary>
        public ClientDevice StringFactoryDevice { get; set; }
    }
}
