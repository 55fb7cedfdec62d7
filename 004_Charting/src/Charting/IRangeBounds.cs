/*
 * Read-only pair of minimum and maximum values describing a numeric range.
 */
namespace Charting
{
    public interface IRangeBounds
    {
       double Minimum { get; }
       double Maximum { get; }
    }
}
