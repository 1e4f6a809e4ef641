// Replacement for the library type PWLib.Hardware.Elmo.ElmoFilterInfo: written from its callers in this program.
// Names for the drive's filter slots (one filter per 5 KV entries, its type first) and filter types.
namespace PWLib.Hardware.Elmo
{
    public static class ElmoFilterInfo
    {
        public static string KVIndexToFilterSlotName(int kvIndex)
        {
            return string.Format("filter slot KV[{0}..{1}]", kvIndex, kvIndex + 4);
        }

        public static string FilterTypeName(int filterType)
        {
            return filterType == 0 ? "none" : string.Format("filter type {0}", filterType);
        }
    }
}
