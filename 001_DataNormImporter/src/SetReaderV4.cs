/*
 * Read takes a set data file and returns at once, because its body is empty.
 */
namespace DataNormImporter
{
    class SetReaderV4
    {
        public static void Read(SetDataFile dataFile)
        {
        }
    }
}
