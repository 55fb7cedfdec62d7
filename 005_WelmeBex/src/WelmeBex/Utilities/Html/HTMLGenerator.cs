using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Html
{
    /// <summary>
    /// Generate HTML pages for various information
    /// </summary>
    public static class HTMLGenerator
    {
        /// <summary>
        /// Nothing is assigned in the static constructor, so this stays null.
        /// </summary>
        public static readonly string WebsiteUrl ;

        static HTMLGenerator()
        {

        }
    }
}
