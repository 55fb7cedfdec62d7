using App.StringDecoding;

namespace App.Engine
{
    internal partial class InvoiceSummary : IEngineInfo
    {
        private readonly BatchRecord batch;
        private InvoiceDocument document;

        /// <summary>
        /// Links a document only when the batch holds exactly one item; with none or several it
        /// stays null.
        /// </summary>
        internal InvoiceSummary(BatchRecord batch)
        {
            this.batch = batch;
            if (batch.Items.Count == 1)
            {
                Document = batch.Items[0].Document;
            }
        }

        public override string ToString()
        {
            // Shows the number, caption and status through a format string.
            return string.Format((string)StringDecoder.GetString011(), Number, Caption, Status);
        }

        private partial class SummaryLine
        {
            private string summaryTitle;
            private string summaryCode;
            private string summaryDetail;
            private string summaryNote;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// A name with three flags, all fixed when the object is built.
        /// </summary>
        internal class SummaryFlags
        {
            private readonly string name;
            private readonly bool firstFlag;
            private readonly bool secondFlag;
            private readonly bool thirdFlag;

            internal SummaryFlags(string name, bool firstFlag, bool secondFlag, bool thirdFlag)
            {
                this.name = name;
                this.firstFlag = firstFlag;
                this.secondFlag = secondFlag;
                this.thirdFlag = thirdFlag;
            }
        }
    }
}
