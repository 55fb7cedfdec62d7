/*
 * Defines the SQLite row for one vehicle report, and VehicleReporterCache creates its table. Id is
 * an auto-increment key that only this assembly can set. Vin starts as null and Date as
 * DateTime.MinValue. Succeeded, FailedAttempts and DataInvalidated start at false, 0 and false.
 */
using System;
using SQLite;

namespace WelmeBex.Utilities.VehicleReporting
{
    public class VehicleReportResult
    {
        #region Properties

        [PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
        public int Id { get; internal set; } = 0;

        [Preserve(Conditional = true)]
        public string Vin { get; set; } = null;

        [Preserve(Conditional = true)]
        public DateTime Date { get; set; } = DateTime.MinValue;

        [Preserve(Conditional = true)]
        public int Version { get; set; } = 0;

        [Preserve(Conditional = true)]
        public bool Succeeded { get; set; } = false;

        [Preserve(Conditional = true)]
        public int FailedAttempts { get; set; } = 0;

        [Preserve(Conditional = true)]
        public bool DataInvalidated { get; set; } = false;
        #endregion
    }
}
