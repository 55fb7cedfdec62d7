/*
 * Builds records in two forms: a full record carrying header, footer, summary, details, remarks,
 * owner, reference and note data and marked stamped, or a bare record holding only a position and
 * marked unstamped. Both take their creation time from the local clock at construction.
 */
namespace Commands {
    public partial class XmlRecord : PidSource.RecordBase {
        /// <summary>
        /// Supplies the current local time and hands off to the private constructor, so callers
        /// cannot choose the creation time.
        /// </summary>
        public XmlRecord(int position, ReportModel.HeaderData header, ReportModel.FooterData footer, ReportItem.SummaryData summary, ReportModel.DetailsData details, ReportModel.RemarksData remarks, ReportModel.OwnerData owner, ReportModel.ReferenceData reference, Cursor.NoteData note) : this(position, System.DateTime.Now, header, footer, summary, details, remarks, owner, reference, note) {
        }
        private XmlRecord(int position, System.DateTime createdAt, ReportModel.HeaderData header, ReportModel.FooterData footer, ReportItem.SummaryData summary, ReportModel.DetailsData details, ReportModel.RemarksData remarks, ReportModel.OwnerData owner, ReportModel.ReferenceData reference, Cursor.NoteData note) {
            Position = position;
            CreatedAt = createdAt;
            Header = header;
            Footer = footer;
            Summary = summary;
            Details = details;
            Remarks = remarks;
            Owner = owner;
            Reference = reference;
            Note = note;
            IsStamped = true;
        }
        /// <summary>
        /// No data parts are assigned here, and IsStamped stays false, unlike the full constructor.
        /// </summary>
        public XmlRecord(int position) {
            Position = position;
            CreatedAt = System.DateTime.Now;
            IsStamped = false;
        }
        /// <summary>
        /// TemplateName is read once from packed resources before the type is first used.
        /// </summary>
        static XmlRecord() {
            TemplateName = (string)App.Resources.ResourceUnpacker.ReadTextAt576Len8();
        }
    }
}
