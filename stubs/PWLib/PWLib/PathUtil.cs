// Replacement for the library type PWLib.PathUtil: written from its callers in this program.
using System.IO;
using System.Linq;

namespace PWLib
{
    public static class PathUtil
    {
        // The characters Windows refuses in a file name, plus whatever this platform refuses.
        static readonly char[] _invalidChars = "<>:\"/\\|?*".Concat(Path.GetInvalidFileNameChars()).ToArray();

        public static string CreateValidFilename(string name, string replacement)
        {
            foreach (char c in _invalidChars)
                name = name.Replace(c.ToString(), replacement);
            return name;
        }

        public static void EnsureDirectoryExists(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
