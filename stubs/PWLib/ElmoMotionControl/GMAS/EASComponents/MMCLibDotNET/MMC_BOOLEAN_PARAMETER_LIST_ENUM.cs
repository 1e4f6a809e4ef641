// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMC_BOOLEAN_PARAMETER_LIST_ENUM: written from its callers in this program.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public enum MMC_BOOLEAN_PARAMETER_LIST_ENUM
    {
        CONNECTION_TYPE,
        CYCLE_TIME,
    }
}
