// Replacement for the maker's library type PWLib.ProcessUtils: written from its callers in this program.
using System;
using System.Diagnostics;

namespace PWLib
{
    public static class ProcessUtils
    {
        /// <summary>Opens Windows Explorer with the file selected; where there is no Explorer, does nothing.</summary>
        public static void ShowExplorerWindowAndSelect(string filePath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
        }
    }
}
