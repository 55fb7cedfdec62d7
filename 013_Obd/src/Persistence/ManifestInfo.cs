/*
 * Holds a manifest's version and database signature. The nested constants name the manifest key
 * and its two field keys.
 */
namespace Persistence
{
  public class ManifestInfo
  {
    private string version;
    private string databaseSignature;

    private static class ManifestFieldNames
    {
      internal const string ManifestKey = "Manifest";
      internal const string VersionKey = "Version";
      internal const string SignatureKey = "DatabaseSignature";
    }
  }
}
