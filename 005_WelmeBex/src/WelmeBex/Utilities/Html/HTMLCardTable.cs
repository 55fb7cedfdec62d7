/*
 * Renders label/value pairs as a two-column table of class card, with an optional caption; every
 * piece of text is HTML-encoded.
 */
using System.Collections.Generic;
using System.Text;

namespace WelmeBex.Utilities.Html
{
    public class HTMLCardTable : IHTMLElement
    {
        /// <summary>
        /// Headers and values are parallel lists filled together by AddRow, so index i in each list
        /// belongs to row i.
        /// </summary>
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
            rowHeaders.Add(rowHeader);
            rows.Add(rowData);
        }

        /// <summary>
        /// With no rows it still gives a table that holds only the caption, or nothing when no
        /// caption was set.
        /// </summary>
        public string ToHTML()
        {
            StringBuilder html = new StringBuilder("<table class=\"card\">");

            if (caption != null)
                html.Append("<caption>" + System.Net.WebUtility.HtmlEncode(caption) + "</caption>");

            for (int row = 0; row < rows.Count; row++)
                html.Append("<tr><th>" + System.Net.WebUtility.HtmlEncode(rowHeaders[row]) + "</th><td>" + System.Net.WebUtility.HtmlEncode(rows[row]) + "</td></tr>");

            return html.Append("</table>").ToString();
        }

        /// <summary>
        /// The selectors are scoped to class card, so HTMLPage can merge them with other elements'
        /// styles.
        /// </summary>
        public string GetStyles()
        {
            return "table.card { margin-bottom: 10px; } table.card caption { font-weight: bold; text-align: left; } table.card th { text-align: left; padding-right: 10px; }";
        }
    }
}
