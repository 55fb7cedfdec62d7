namespace App.Documents
{
    using System;

    /// <summary>
    /// Event args that carry a logged sample.
    /// </summary>
    public partial class ItemEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor for this class. Inits with the sample.
        /// </summary>
        /// <param name="sample">The sample.</param>
        public ItemEventArgs(TroubleCodeEntry.Sample sample)
        {
            // The sample is stored as given, without a copy or null check.
            bjz = sample;
        }
    }
}
