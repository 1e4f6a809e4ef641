// Replacement for the library type PWLib.EnumUtil: written from its callers in this program.
using System;
using System.Collections.Generic;

namespace PWLib
{
    public static class EnumUtil
    {
        /// <summary>The names of the flags set in value, joined by separator.</summary>
        public static string ToFlagString(Enum value, string separator)
        {
            var names = new List<string>();
            foreach (Enum flag in Enum.GetValues(value.GetType()))
            {
                if (Convert.ToUInt64(flag) != 0 && value.HasFlag(flag))
                {
                    names.Add(flag.ToString());
                }
            }
            return String.Join(separator, names);
        }
    }
}
