namespace MerCollections
{
    /// <summary>
    /// The mer tables whose partitions a flushing worker writes out.
    /// </summary>
    class MerTables
    {
    }
}
