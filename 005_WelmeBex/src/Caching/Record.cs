/*
 * Holds a key string and a query count as private fields.
 */
namespace Caching
{
    public class Record
    {
        private string key;
        private int queryCount;
    }
}
