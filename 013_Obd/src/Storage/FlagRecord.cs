/*
 * A mapped row holding a byte flag and two integer values.
 */
namespace Storage
{
  [TableMap(Lookups.TableKind.Kind8)]
  public class FlagRecord
  {
    private byte flag;
    private int firstValue;
    private int secondValue;
  }
}
