/*
 * Groups the data for one fault entry: ECU address, readiness monitor data, report groups, a
 * DtcCollection and a response ID that defaults to zero when omitted.
 */
using Readiness;
using Records;

namespace Obd
{
	public class FaultEntry
	{
		#region Constructors
		public FaultEntry(EcuAddress des, ReadinessMonitor data, ReportGroupList conv, DtcCollection free, byte responseID = 0x00) {
			address_        = des;
			data_	        = data;
			groups_         = conv;
			dtcs_           = free;
			responseID_     = responseID;
		}
		#endregion

		#region Fields
		private readonly EcuAddress address_;
		private readonly ReadinessMonitor data_;
		private readonly ReportGroupList groups_;
		private readonly DtcCollection dtcs_;
		private readonly byte responseID_;
		#endregion
	}
}
