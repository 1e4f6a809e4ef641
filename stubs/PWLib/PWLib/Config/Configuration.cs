// Replacement for the library type PWLib.Config.Configuration: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Config
{
    public class Configuration
    {
        public Configuration(string filename) { }
        public void Load() { throw new NotImplementedException(); }
        public T Get<T>(string key, T defaultValue) { throw new NotImplementedException(); }
        public int GetInt(string key, int defaultValue) { throw new NotImplementedException(); }
        public void Set(string key, object value) { throw new NotImplementedException(); }
        public void Save() { throw new NotImplementedException(); }
        public bool TrySave() { throw new NotImplementedException(); }
    }
}
