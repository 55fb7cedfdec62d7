namespace App.Sampling
{
    /// <summary>
    /// Adds no state of its own; all behaviour comes from SamplerBase.
    /// </summary>
    internal class SampleReader : SamplerBase
    {
        #region Constructors

        /// <summary>
        /// Constructor for the SampleReader class
        /// </summary>
        public SampleReader()
        {

        }
        #endregion
    }
}
