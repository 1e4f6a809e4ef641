// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMC_PARAMETER_LIST_ENUM: written from its callers in this program.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public enum MMC_PARAMETER_LIST_ENUM
    {
        USER_UNIT_POSITION,
        FOLLOWING_ERROR,
        SET_ORIGIN,
    }
}
