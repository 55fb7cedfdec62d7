/*
 * Model element defined by an expression string; it uses the base constructor that sets no unit
 * catalog, then builds one from the converter and both labels.
 */
using Obd;
using Units;

namespace App.Caching
{
  public partial class ExpressionItem : ModelElement
  {
    private readonly string expression;

    public ExpressionItem(string name, string expression, int number, LabelPair labels, Scale scale, UnitConverter converter, UniqueId uniqueId)
      : base(name, number, true, FuelQuality.Unknown, scale, uniqueId)
    {
      this.expression = expression;
      acif = UnitCatalog.Create(converter, labels.accq, labels.accp);
    }
  }
}
