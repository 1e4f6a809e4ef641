// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MC_DIRECTION_ENUM: written from its callers in this program.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public enum MC_DIRECTION_ENUM
    {
        POSITIVE,
    }
}
