using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Logging.Data
{
    /// <summary>
    /// Vehicle details stored with a log, needed to read its PID values the way they were recorded.
    /// </summary>
    public class VehicleMetadata
    {
        #region Properties

        /// <summary>
        /// Gets or sets the VehicleIdentifier used to interpret pid values for this vehicle.
        /// </summary>
        /// <value>
        /// The vehicle identifier.
        /// </value>
        public VehicleIdentifier VehicleIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the OBD-II protocol to use for communication with this vehicle.
        /// </summary>
        /// <value>
        /// The Protocol.
        /// </value>
        public CommunicationProtocol OBD2Protocol { get; set; }

		#endregion
	}
}
