// Replacement for the maker's library type PWLib.Config.Configuration: a key=value text file, one pair a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PWLib.Config
{
    public class Configuration
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        readonly string _filePath;

        /// <summary>A file name without a folder lives in Paths.ZenbeTroHomeDir.</summary>
        public Configuration(string filename)
        {
            _filePath = Path.IsPathRooted(filename) ? filename : Path.Combine(Paths.ZenbeTroHomeDir, filename);
        }

        /// <summary>Reads the file; a missing file leaves the configuration empty.</summary>
        public void Load()
        {
            _values.Clear();
            if (!File.Exists(_filePath))
                return;
            foreach (string line in File.ReadAllLines(_filePath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    _values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        /// <summary>The stored value converted to T, or defaultValue when the key is missing.</summary>
        public T Get<T>(string key, T defaultValue)
        {
            string text;
            if (!_values.TryGetValue(key, out text))
                return defaultValue;
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public int GetInt(string key, int defaultValue)
        {
            return Get(key, defaultValue);
        }

        public void Set(string key, object value)
        {
            _values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Writes the file; errors are thrown.</summary>
        public void Save()
        {
            var lines = new List<string>();
            foreach (var pair in _values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(_filePath, lines);
        }

        /// <summary>Writes the file; errors are swallowed and give false.</summary>
        public bool TrySave()
        {
            try
            {
                Save();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
