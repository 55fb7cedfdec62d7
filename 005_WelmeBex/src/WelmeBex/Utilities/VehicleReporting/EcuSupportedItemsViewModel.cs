/*
 * Plain data holder pairing an ECU string and an integer SupportedItemsRequest with a list of PID
 * objects.
 */
using System.Collections.Generic;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.VehicleReporting
{
    public class EcuSupportedItemsViewModel
    {
        #region Properties

        public string Ecu { get; set; }

        public int SupportedItemsRequest { get; set; }

        public List<PID> PIDs { get; set; }

		#endregion
	}
}
