using System.Drawing;

namespace WelmeBex
{
    /// <summary>
    /// Mutable display options on a per-control basis via implementation of IEditDisplayOptions
    /// </summary>
    public interface IHasDisplayOptions
    {
        /// <summary>
        /// Get Form's title bar text
        /// </summary>
        string TitleText { get; }

        /// <summary>
        /// Get Form's Icon
        /// </summary>
        Icon Icon { get; }
    }
}
