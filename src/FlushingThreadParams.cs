/*
 * Bundles a MerTables reference with a partition number in one object.
 */
namespace MerCollections
{
    class FlushingThreadParams
    {
        public MerTables merTable;
        public int partitionNo;
    }
}
