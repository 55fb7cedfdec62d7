namespace App.Engine
{
    /// <summary>
    /// Links a batch to an invoice document by id and holds the loaded document.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.BatchItem)]
    public class BatchItem
    {
        private int id;
        private int batchId;
        private int documentId;
        private string name;
        private InvoiceDocument document;
    }
}
