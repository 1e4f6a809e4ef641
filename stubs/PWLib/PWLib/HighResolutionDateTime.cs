// Replacement for the maker's library type PWLib.HighResolutionDateTime: written from its callers in this program.
using System;

namespace PWLib
{
    /// <summary>UTC now; DateTime.UtcNow is already precise under Mono on Linux.</summary>
    public static class HighResolutionDateTime
    {
        public static DateTime UtcNow => DateTime.UtcNow;
    }
}
