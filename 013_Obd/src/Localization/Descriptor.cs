/*
 * Holds two model strings and an unsigned code, set once by the constructor.
 */
namespace Localization
{
    public class Descriptor
    {
        private readonly string autosenseModel = string.Empty;
        private readonly string atdpttvModel = string.Empty;
        private readonly uint atstttCode = 0;

        /// <summary>
        /// Arguments replace the empty defaults, so null stays null.
        /// </summary>
        public Descriptor(string autosenseModel, string atdpttvModel, uint atstttCode)
        {
            this.autosenseModel = autosenseModel;
            this.atdpttvModel = atdpttvModel;
            this.atstttCode = atstttCode;
        }
    }
}
