// Replacement for the library type PWLib.Hardware.Elmo.ElmoStoDiagnostics: written from its callers in this program.
// Decodes the STO diagnostics value OV[62]: the low byte is the error state (above 1 = a failure), as the caller reads it.
namespace PWLib.Hardware.Elmo
{
    public class ElmoStoDiagnostics
    {
        readonly int _value;

        public ElmoStoDiagnostics(int ovRegister)
        {
            _value = ovRegister;
        }

        public int ErrorState
        {
            get { return _value & 0xFF; }
        }

        public override string ToString()
        {
            return string.Format("error state {0} (OV[62]=0x{1:X})", ErrorState, _value);
        }
    }
}
