/*
 * Row type recording one licensed feature by its identifier, whether it was purchased and
 * downloaded, and its version as text.
 */
namespace WelmeBex.Debug
{
    public class LicenseFeatureEntry : Entry
    {
        [Preserve( Conditional = true )]
        public string FeatureIdentifier { set; get; }

        [Preserve( Conditional = true )]
        public bool Purchased { set; get; }

        [Preserve( Conditional = true )]
        public bool Downloaded { set; get; }

        [Preserve( Conditional = true )]
        public string Version { set; get; }
    }
}
