/*
 * Defines the contract for a disposable store of Report records, their Attachment entries and
 * ReportSummary history. It has members to open, validate, select a current report, flush and
 * export.
 */
using System;
using System.Collections.Generic;
using App.Records;

namespace History
{
    public interface IHistoryStore : IDisposable
    {
        string Name { get; }
        string FilePath { get; }
        bool IsOpen { get; }
        IList<Report> GetTrips();
        bool Validate();
        bool Has(Report vehicle);
        /// <summary>
        /// This overload checks by an integer ID and a table name rather than by a Report object.
        /// </summary>
        bool Has(int vehicleID, string testTableName);
        string[] GetNames(string dbms);
        void Add(Report vehicle);
        void Flush();
        void Update(Report vehicle);
        void Save(Report vehicle);
        void Update(ValueGrid grid);
        /// <summary>
        /// Attachments are updated through Update2, not through an Update overload, unlike Report
        /// and ValueGrid.
        /// </summary>
        void Update2(Attachment attachment);
        List<Attachment> FindEntries(Report report, string key);
        void Add(Attachment attachment);
        Attachment Resolve(Attachment attachment);
        List<Attachment> GetEntries(Report report);
        Report GetCurrent();
        void Select(Report report);
        IHistoryStore Open(string path);
        void Export(string path);
        bool Exists(Attachment attachment);
        void Save(ReportSummary codingHistoryItem);

        void Insert(IEnumerable<ReportSummary> codingHistoryItems);
        IList<ReportSummary> GetHistory(Report report);
    }
}
