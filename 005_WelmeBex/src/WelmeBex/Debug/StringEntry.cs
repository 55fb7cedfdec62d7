/*
 * Row type holding a named text value with no category.
 */
namespace WelmeBex.Debug
{
    public class StringEntry : Entry
    {
        [Preserve( Conditional = true )]
        public string Name { set; get; }

        [Preserve( Conditional = true )]
        public string Value { set; get; }
    }
}
