namespace WelmeBex.Controls
{
    /// <summary>
    ///     The orientation of controls.
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        ///     Vertical orientation
        /// </summary>
        Vertical,

        /// <summary>
        ///     Horizontal orientation
        /// </summary>
        Horizontal
    }
}
