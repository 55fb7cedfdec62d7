/*
 * Exposes one read-only UnitOptions value named Source.
 */
namespace Units
{
    public interface IReadingSource
    {
        UnitOptions Source { get; }
    }
}
