/*
 * A mapped row with an id, a name and two integer values.
 */
namespace Storage
{
  [TableMap(Lookups.TableKind.Kind0)]
  public class SettingRecord
  {
    private int id;
    private string name;
    private int firstValue;
    private int secondValue;
  }
}
