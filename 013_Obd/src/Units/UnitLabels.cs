using App.StringDecoding;

namespace Units
{
    /// <summary>
    /// Static holder for a label string that is decoded once, on first use of the class.
    /// </summary>
    public static class UnitLabels
    {
        #region Members

        /// <summary>Text decoded when the class is first used.</summary>
        private static string labelText;

        #endregion

        static UnitLabels()
        {
            labelText = (string)StringDecoder.akvm();
        }
    }
}
