// Replacement for the maker's library type PWLib.Hardware.DeltaT.DeltaTVersion: written from its callers in this program.
namespace PWLib.Hardware.DeltaT
{
    /// <summary>A firmware version as the axis reports it: major, minor, build.</summary>
    public class DeltaTVersion
    {
        public readonly int Major;
        public readonly int Minor;
        public readonly int Build;

        public DeltaTVersion(int major, int minor, int build)
        {
            Major = major;
            Minor = minor;
            Build = build;
        }

        public override string ToString()
        {
            return Major + "." + Minor + "." + Build;
        }
    }
}
