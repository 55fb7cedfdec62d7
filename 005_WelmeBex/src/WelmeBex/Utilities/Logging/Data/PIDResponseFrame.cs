using System.Collections.Generic;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Logging.Data
{
    /// <summary>
    /// One pass of PID requests, with every response it produced and its sequential frame number.
    /// </summary>
    public class PIDResponseFrame
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PIDResponseFrame"/> class.
        /// </summary>
        /// <param name="responses">Responses in the frame.</param>
        /// <param name="frameNumber">Frame number.</param>
        public PIDResponseFrame(IEnumerable<PIDResponse> responses, int frameNumber)
        {
            // The sequence is stored as given, so a lazy query is re-run each time Responses is
            // enumerated.
            Responses = responses;
            FrameNumber = frameNumber;
        }

        #endregion
        #region Properties
        /// <summary>
        /// The responses in the frame
        /// </summary>
        /// <value>The responses.</value>
        public IEnumerable<PIDResponse> Responses { get; private set; } = null;

        /// <summary>
        /// The sequential frame number.
        /// </summary>
        /// <value>The frame number.</value>
        public int FrameNumber { get; private set; }

        #endregion
    }
}
