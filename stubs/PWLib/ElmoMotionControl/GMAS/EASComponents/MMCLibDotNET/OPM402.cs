// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.OPM402: written from its callers in this program.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>CiA-402 modes of operation.</summary>
    public enum OPM402
    {
        CYCLIC_SYNC_POSITION = 8,
    }
}
