// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MC_BUFFERED_MODE_ENUM: written from its callers in this program.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public enum MC_BUFFERED_MODE_ENUM
    {
        ABORTING,
        BUFFERED,
    }
}
