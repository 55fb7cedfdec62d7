using WelmeBex.Resources.General;

namespace Charting
{
    #region StackMode
    /// <summary>
    /// The stacking mode.
    /// </summary>
    public enum StackMode
    {
        /// <summary>
        /// Offset.
        /// </summary>
        Offset,
        /// <summary>
        /// Stacked.
        /// </summary>
        Stacked
    }
    #endregion
    #region ScalingMode
    /// <summary>
    /// The scaling mode.
    /// </summary>
    public enum ScalingMode
    {
        /// <summary>
        /// Automatic.
        /// </summary>
        Auto,
        /// <summary>
        /// Manual.
        /// </summary>
        Manual
    }
    #endregion
    #region AcquisitionMode
    /// <summary>
    /// The acquisition mode.
    /// </summary>
    public enum AcquisitionMode
    {
        /// <summary>
        /// None.
        /// </summary>
        None,
        /// <summary>
        /// Single.
        /// </summary>
        Single,
        /// <summary>
        /// Continuous.
        /// </summary>
        Continuous
    }
    #endregion
    #region ProcessingMode
    /// <summary>
    /// The processing mode.
    /// </summary>
    public enum ProcessingMode
    {
        #region Asynchronous

        /// <summary>
        /// Asynchronous.
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("AsynchronousText")]
        Asynchronous,
        #endregion
        #region SynchronousToPIDFrame

        /// <summary>
        /// Synchronous to the PID frame.
        /// </summary>
        [GeneralResourcefulDescriptionAttribute("SynchronousToPIDFrameText")]
        SynchronousToPidFrame
        #endregion
    }
    #endregion
}
