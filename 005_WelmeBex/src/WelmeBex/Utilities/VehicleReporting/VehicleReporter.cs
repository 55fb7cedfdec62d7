/*
 * Collects what a vehicle report needs. The constructor takes a ScanTool, a DebugLogger, a cache
 * directory, and the application name and version. Static settings hold an XML content type, two
 * web method names and a service base URL. A nested Authentication class holds the header name
 * "Authentication" and exposes AuthSigningKey. That key is kept in three segments, one inside a
 * ByteHolder that wraps a byte array with a static start index and count. ReportVehicle takes a
 * flag for reporting to the web service, and NotifyVehicleBuildChanged takes a Vehicle.
 */
using WelmeBex.OBD2;

using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.Logging.Data;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Utilities.WebServices;
using WelmeBex.Utilities.WebServices.VehicleReporting;

using WelmeBex.WebServices;
using WelmeBex.WebServices.VehicleReportingv2;
using ProtocolType = WelmeBex.OBD2.ProtocolType;

namespace WelmeBex.Utilities.VehicleReporting
{
    public class VehicleReporter
    {
		#region Authentication

		private class Authentication
		{
            internal static readonly string AuthHeaderKey = "Authentication";

        	private static readonly ByteHolder AuthSigningKeySegment2;
			private static readonly string AuthSigningKeySegment0;
			private static readonly string AuthSigningKeySegment1;
			private class ByteHolder
			{
				private static readonly int StartIndex;
				private static readonly int Count;
				private readonly byte[] bytes;
			}

			internal static string AuthSigningKey { get; }
		}

		#endregion
		#region Fields

        private static readonly string PlatformName;
        private static readonly int ReportInformationVersion;
        private ScanTool scantool;
        private DebugLogger debugLogger;
        private string cacheDirectory;
        /// <summary>
        /// Initialized inline, so each VehicleReporter owns its own lock object before any
        /// constructor code runs.
        /// </summary>
        private object synchronizationLock = new object();
        private string applicationName;
        private string applicationVersion;
        private static readonly string XmlContentType;
        private static readonly string ReportVehicleMethodName;
        private static readonly string UpdateVehicleMethodName;
        private static readonly string VehicleReportingWebServiceBaseUrl;

        #endregion

        #region Constructors

        public VehicleReporter(ScanTool scantool, DebugLogger debugLogger, string cacheDirectory, string applicationName, string applicationVersion)
        {
        }

        public void ReportVehicle(bool reportToWebService)
        {
        }

		public void SynchronizeVehicleReports()
		{
		}
		#endregion
		#region Methods

		public void NotifyVehicleBuildChanged(Vehicle vehicle)
        {
        }
		#endregion
	}
}
