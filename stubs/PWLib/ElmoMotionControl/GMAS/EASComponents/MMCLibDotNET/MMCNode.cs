// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCNode: written from its callers in this program.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public class MMCNode
    {
        internal readonly string _name;
        internal readonly int _handle;

        public MMCNode(string nodeName, int connectionHandle)
        {
            _name = nodeName;
            _handle = connectionHandle;
        }
        /// <summary>This node's state in the simulated controller; throws MMCException on a closed handle.</summary>
        internal SimAxis Sim
        {
            get { return MaestroSim.Axis(_handle, _name); }
        }
        /// <summary>USER_UNIT_POSITION is the position in counts; the other parameters read 0.</summary>
        public double GetParameter(MMC_PARAMETER_LIST_ENUM parameter, int index)
        {
            double pos = Sim.Pos;
            return parameter == MMC_PARAMETER_LIST_ENUM.USER_UNIT_POSITION ? pos : 0;
        }
    }
}
