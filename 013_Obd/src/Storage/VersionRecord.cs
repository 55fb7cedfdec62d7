/*
 * A mapped table row pairing an integer id with a text value.
 */
namespace Storage
{
  [TableMap(Lookups.TableKind.Kind5)]
  public class VersionRecord
  {
    private int id;
    private string text;
  }
}
