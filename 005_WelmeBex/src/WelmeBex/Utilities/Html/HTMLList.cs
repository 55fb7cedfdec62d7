/*
 * Renders strings as an HTML bullet list and encodes each item; with nothing added it gives an
 * empty ul element, and it adds no page styles.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelmeBex.Utilities.Html
{
    public class HTMLList : IHTMLElement
    {
        private List<string> items;

        public HTMLList()
        {
            items = new List<string>();
        }

        public void Add(string item)
        {
            items.Add(item);
        }

        public string ToHTML()
        {
            return "<ul>" + string.Concat(items.Select(item => "<li>" + System.Net.WebUtility.HtmlEncode(item) + "</li>")) + "</ul>";
        }

        public string GetStyles()
        {
            return string.Empty;
        }
    }
}
