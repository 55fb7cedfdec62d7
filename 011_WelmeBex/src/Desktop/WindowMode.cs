namespace Desktop
{
    /// <summary>
    /// Application's window mode (can combine move values to set simultaneous window modes)
    /// </summary>
    public enum WindowMode
    {
        /// <summary>
        /// Zero means no mode is on, so it cannot be tested as a flag with a bitwise AND.
        /// </summary>
        None = 0,
        /// <summary>
        /// Flag values are powers of two so modes can be combined with bitwise OR, for example
        /// ListViewPanel | StatusBar gives 3.
        /// </summary>
        ListViewPanel = 1 << 0,
        StatusBar = 1 << 1
    }
}
