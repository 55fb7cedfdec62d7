/*
 * Row type recording one preference as a name and a text value within a category.
 */
namespace WelmeBex.Debug
{
    public class PreferenceEntry : Entry
    {
        [Preserve( Conditional = true )]
        public string Category { set; get; }

        [Preserve( Conditional = true )]
        public string Name { set; get; }

        [Preserve( Conditional = true )]
        public string Value { set; get; }
    }
}
