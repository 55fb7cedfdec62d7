/*
 * Immutable pairing of a display title with its EventBucket, both fixed at construction.
 */
namespace Driving
{
    public class CategoryItem
    {
        private readonly string      _title;
        private readonly EventBucket _bucket;

        public CategoryItem(string title, EventBucket bucket)
        {
            _title  = title;
            _bucket = bucket;
        }
    }
}
