/*
 * Static holder of a cache file name read from resource text, with the path unset and not yet
 * initialized.
 */
using WelmeBex.Resources.General;
using SQLite;

namespace App.Records
{
    internal static class StaticCache
    {
        private static readonly string fileName = (string)App.Resources.ResourceUnpacker.ReadTextAt8192Len28();
        private static string filePath = null;
        private static bool initialized = false;
    }
}
