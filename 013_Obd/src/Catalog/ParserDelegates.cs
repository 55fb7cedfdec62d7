/*
 * Parser signatures that turn a read-only byte span into a list of model elements or fuel
 * parameters.
 */
namespace Catalog
{
    internal delegate System.Collections.Generic.List<App.Caching.ModelElement> RecordParser(System.ReadOnlySpan<byte> data);
    internal delegate System.Collections.Generic.List<Obd.FuelParameter> MessageParser(System.ReadOnlySpan<byte> data);
}
