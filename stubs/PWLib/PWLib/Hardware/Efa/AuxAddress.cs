// Replacement for the maker's library type PWLib.Hardware.Efa.AuxAddress: written from its callers in this program.
namespace PWLib.Hardware.Efa
{
    /// <summary>One-byte addresses on the AUX/PWBus line.</summary>
    public enum AuxAddress : byte
    {
        Pc = 0x20,
        Axis = 0x30,
    }
}
