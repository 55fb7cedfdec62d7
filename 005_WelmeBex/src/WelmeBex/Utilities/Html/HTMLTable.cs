/*
 * Renders a ruled table: one header row from the headers given at construction, then each added
 * row, with every header and cell text HTML-encoded. Width and per-column styles are optional, and
 * OverrideStyles replaces the shared rules that HTMLPage puts in the head.
 */
using System.Collections.Generic;
using System.Text;

namespace WelmeBex.Utilities.Html
{
    public class HTMLTable : IHTMLElement
    {
        string[] colHeaders;
        List<string[]> rows;
        string overridenStyles;
        /// <summary>
        /// Inline styles keyed by zero-based column index; each one applies to that column's cell
        /// in every data row but not to the header.
        /// </summary>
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

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the column already has a style.
        /// </summary>
        public void AddColumnStyle(int column, string style)
        {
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

        public string ToHTML()
        {
            StringBuilder html = new StringBuilder();

            // The width goes into the attribute as given, for example "100%".
            html.Append(width == null ? "<table>" : "<table width=\"" + width + "\">");
            html.Append("<tr>");

            foreach (string header in colHeaders)
                html.Append("<th>" + System.Net.WebUtility.HtmlEncode(header) + "</th>");

            html.Append("</tr>");

            foreach (string[] row in rows)
            {
                html.Append("<tr>");

                // Each row writes as many cells as it holds, with no padding up to the number of
                // headers.
                for (int column = 0; column < row.Length; column++)
                {
                    string style;
                    html.Append(columnStyles.TryGetValue(column, out style) ? "<td style=\"" + style + "\">" : "<td>");
                    html.Append(System.Net.WebUtility.HtmlEncode(row[column]) + "</td>");
                }

                html.Append("</tr>");
            }

            return html.Append("</table>").ToString();
        }

        /// <summary>
        /// Ruled cells, unless other styles were given.
        /// </summary>
        public string GetStyles()
        {
            return overridenStyles ?? "table { border-collapse: collapse; } th, td { border: 1px solid #999999; padding: 2px 6px; text-align: left; }";
        }
    }
}
