/*
 * A mapped table row pairing an integer id with a name.
 */
namespace Storage
{
  [TableMap(Lookups.TableKind.Kind6)]
  public class NameRecord
  {
    private int id;
    private string name;
  }
}
