using System.Collections.Generic;

namespace WelmeBex.Utilities.Html
{
    /// <summary>
    /// A two-column card where row headers and row data are kept in parallel lists that stay the
    /// same length.
    /// </summary>
    public class HTMLCardTable : IHTMLElement
    {
        List<string> rowHeaders;
        List<string> rows;
        string caption;

        public HTMLCardTable()
        {
            rowHeaders = new List<string>();
            rows = new List<string>();
        }

        public string Caption
        {
            set { caption = value; }
        }

        public void AddRow(string rowHeader, string rowData)
        {
            // Both lists grow together, so index i in each refers to the same row.
            rowHeaders.Add(rowHeader);
            rows.Add(rowData);
        }
    }
}
