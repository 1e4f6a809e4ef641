// Replacement for the library type PWLib.Config.SettingsGroup: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Config
{
    public abstract class SettingsGroup
    {
        public string DefaultFilename { get; set; }
        public string DefaultDirectory { get; set; }
        public void Add<T>(ref Setting<T> setting, string key, T defaultValue) { throw new NotImplementedException(); }
        public void Add<T>(ref EnumSetting<T> setting, string key, T defaultValue, Dictionary<T, string> valueStrings) { throw new NotImplementedException(); }
        public SettingsGroup() { }
    }
}
