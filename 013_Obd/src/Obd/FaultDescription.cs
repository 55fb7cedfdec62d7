/*
 * Describes one diagnostic fault for an ECU: its numeric code, active flag, title, description and
 * occurrence count. The code is formatted into text once, in the constructor. ToString picks
 * between two format strings depending on whether a title exists.
 */
using App.StringDecoding;

namespace Obd
{
    public partial class FaultDescription
    {
        #region fields

        private readonly int code;
        private readonly bool isActive;
        private readonly EcuAddress address;
        private readonly string title;
        private readonly string codeText;
        private readonly string description;
        private readonly int occurrences;
        #endregion

        private FaultDescription(EcuAddress address, string title, int code, string description, int occurrences, bool isActive)
        {
            this.address = address;
            this.title = title;
            this.code = code;
            codeText = string.Format((string)StringDecoder.akio(), code);
            this.description = description;
            this.occurrences = occurrences;
            this.isActive = isActive;
        }

        public override string ToString()
        {
            // A null or empty title falls through to the format that takes only the code text and
            // the description.
            if (!string.IsNullOrEmpty(Title))
                return string.Format((string)StringDecoder.alfp(), Title, CodeText, Description);

            return string.Format((string)StringDecoder.alfq(), CodeText, Description);
        }
    }
}
