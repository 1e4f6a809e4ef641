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
    }
}
