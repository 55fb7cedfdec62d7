/*
 * A ZedGraph text object carrying one extra flag, IsY2Axis, internal to this assembly.
 */
using ZedGraph;

namespace WelmeBex.Interfaces.Plotting
{
    /// <summary>
    /// Text object used to display the current value on a graph
    /// </summary>
    public class ValueTextObj : TextObj
    {
        internal bool IsY2Axis { get; set; }
    }
}
