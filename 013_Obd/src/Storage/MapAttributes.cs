/*
 * Wraps the SQLite table and column attributes so they take a table kind. Each passes the name
 * that Lookups.GetName returns for that kind to its base constructor.
 */
using SQLite;

namespace Storage
{
  internal class TableMapAttribute : TableAttribute
  {
    internal TableMapAttribute(Lookups.TableKind kind)
      : base(Lookups.GetName(kind))
    {
    }
  }

  internal class ColumnMapAttribute : ColumnAttribute
  {
    internal ColumnMapAttribute(Lookups.TableKind kind)
      : base(Lookups.GetName(kind))
    {
    }
  }
}
