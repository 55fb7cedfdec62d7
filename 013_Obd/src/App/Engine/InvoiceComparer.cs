using System.Collections.Generic;

namespace App.Engine
{
    /// <summary>
    /// Two invoices count as equal when their ids match, whatever their other fields hold.
    /// </summary>
    internal class InvoiceComparer : IEqualityComparer<InvoiceDocument>
    {
        public bool Equals(InvoiceDocument x, InvoiceDocument y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(InvoiceDocument document)
        {
            // The id itself is the hash, which keeps it consistent with Equals.
            return document.Id;
        }
    }
}
