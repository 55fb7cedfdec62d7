namespace Communication
{
    /// <summary>
    /// Base type for targets that a device connection can be prepared for.
    /// </summary>
    public abstract class DescribedTarget
    {
        private bool _isBluetooth;
        /// <summary>
        /// Subclasses supply a text description of the target.
        /// </summary>
        internal abstract string Describe();
        protected DescribedTarget()
        {
        }
    }
}
