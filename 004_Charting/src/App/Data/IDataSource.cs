/*
 * Exposes a single read-only PaletteBase through its Source property.
 */
namespace App.Data
{
    public interface IDataSource
    {
        PaletteBase Source { get; }
    }
}
