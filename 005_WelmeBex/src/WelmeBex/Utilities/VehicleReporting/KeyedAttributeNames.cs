/*
 * Mirrors the columns of VehicleReportResult. Each field gets a snake_case name in the static
 * constructor, and the nested Key enum uses the same names as the fields. For example, Key.Vin has
 * ordinal 2 and matches the field set to "vin".
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using WelmeBex.Resources;

namespace WelmeBex.Utilities.VehicleReporting
{
    internal class KeyedAttributeNames
    {
        private static readonly string VehicleReportResult;
        private static readonly string Id;
        private static readonly string Vin;
        private static readonly string Date;
        private static readonly string Version;
        private static readonly string Succeeded;
        private static readonly string FailedAttempts;
        private static readonly string DataInvalidated;

        /// <summary>
        /// Assigns the fields in declaration order, from "vehicle_report_result" down to
        /// "data_invalidated".
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "The fields need to be initialized in a specific order.")]
        static KeyedAttributeNames()
        {
            VehicleReportResult = "vehicle_report_result";
            Id = "id";
            Vin = "vin";
            Date = "date";
            Version = "version";
            Succeeded = "succeeded";
            FailedAttempts = "failed_attempts";
            DataInvalidated = "data_invalidated";
        }
        #region Nested Types

        /// <summary>
        /// Members follow the field order, numbered from 0 (VehicleReportResult) to 7
        /// (DataInvalidated).
        /// </summary>
        [Obfuscation(Exclude = false)]
        internal enum Key
        {
            VehicleReportResult,
            Id,
            Vin,
            Date,
            Version,
            Succeeded,
            FailedAttempts,
            DataInvalidated
        }

        #endregion
    }
}
