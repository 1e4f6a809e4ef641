// Replacement for the maker's library type PWLib.AppVersion: written from its callers in this program.
using System;
using System.IO;
using System.Reflection;

namespace PWLib
{
    public static class AppVersion
    {
        /// <summary>When the running executable was built: the link time in its PE header, as local time.</summary>
        public static string BuildDateTimeString
        {
            get
            {
                var exe = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                byte[] header = new byte[2048];
                using (var f = File.OpenRead(exe.Location))
                    f.Read(header, 0, header.Length);
                int peOffset = BitConverter.ToInt32(header, 0x3C);
                int secondsSince1970 = BitConverter.ToInt32(header, peOffset + 8);
                DateTime built = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondsSince1970);
                return built.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
    }
}
