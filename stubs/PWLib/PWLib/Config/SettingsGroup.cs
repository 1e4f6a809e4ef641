// Replacement for the maker's library type PWLib.Config.SettingsGroup: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PWLib.Config
{
    /// <summary>
    /// A set of named settings kept as "key=value" lines in DefaultDirectory/DefaultFilename.
    /// Subclasses create their settings with Add in their constructor.
    /// </summary>
    public abstract class SettingsGroup
    {
        private readonly Dictionary<string, Func<string>> _getText = new Dictionary<string, Func<string>>();
        private readonly Dictionary<string, Action<string>> _setText = new Dictionary<string, Action<string>>();

        public string DefaultFilename { get; set; }
        public string DefaultDirectory { get; set; }

        public string FilePath => Path.Combine(DefaultDirectory, DefaultFilename);

        public void Add<T>(ref Setting<T> setting, string key, T defaultValue)
        {
            Setting<T> s = setting = new Setting<T>(defaultValue);
            _getText[key] = () => Convert.ToString(s.Value, CultureInfo.InvariantCulture);
            _setText[key] = text => s.Value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public void Add<T>(ref EnumSetting<T> setting, string key, T defaultValue, Dictionary<T, string> valueStrings)
        {
            EnumSetting<T> s = setting = new EnumSetting<T>(defaultValue);
            _getText[key] = () => valueStrings[s.Value];
            _setText[key] = text => s.Value = valueStrings.Single(kv => kv.Value == text).Key;
        }

        /// <summary>Reads the file if it exists; keys it lacks keep their values. A value that does not parse throws.</summary>
        public void Load()
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && _setText.ContainsKey(line.Substring(0, eq)))
                {
                    _setText[line.Substring(0, eq)](line.Substring(eq + 1));
                }
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(DefaultDirectory);
            File.WriteAllLines(FilePath, _getText.Select(kv => kv.Key + "=" + kv.Value()));
        }
    }
}
