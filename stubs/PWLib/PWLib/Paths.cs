// Replacement for the maker's library type PWLib.Paths: written from its callers in this program.
using System;
using System.IO;
using System.Reflection;

namespace PWLib
{
    public static class Paths
    {
        /// <summary>The program's own .exe (under Mono too, not the mono binary).</summary>
        public static string CurrentExecutableFilePath
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location; }
        }

        /// <summary>The folder that holds the tools' settings and logs; created on first use.</summary>
        public static string ZenbeTroHomeDir
        {
            get
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeTro");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
