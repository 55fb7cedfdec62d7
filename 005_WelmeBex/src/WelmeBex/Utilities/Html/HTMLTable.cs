using System.Collections.Generic;

namespace WelmeBex.Utilities.Html
{
    /// <summary>
    /// Holds a header row, data rows and style settings for one table. Nothing checks that a row
    /// has as many cells as there are headers.
    /// </summary>
    public class HTMLTable : IHTMLElement
    {
        string[] colHeaders;
        List<string[]> rows;
        string overridenStyles;
        Dictionary<int, string> columnStyles;
        string width;

        public HTMLTable(string[] colHeaders)
        {
            rows = new List<string[]>();
            columnStyles = new Dictionary<int, string>();
            this.colHeaders = colHeaders;
        }

        public string Width
        {
            set
            {
                width = value;
            }
        }

        public void AddColumnStyle(int column, string style)
        {
            // Dictionary.Add throws if the same column is given a style twice.
            columnStyles.Add(column, style);
        }

        public void OverrideStyles(string styles)
        {
            overridenStyles = styles;
        }

        public void AddRow(string[] row)
        {
            rows.Add(row);
        }
    }
}
