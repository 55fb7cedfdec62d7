using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WelmeBex.Utilities.Html
{
    /// <summary>
    /// Elements are kept in the order they were added; padding defaults to 20 and the back colour
    /// to 0.
    /// </summary>
    public class HTMLPage
    {
        List<IHTMLElement> htmlElements;
        string title;
        int backColor;
        int padding;

        /// <summary>
        /// The file extension of a saved page.
        /// </summary>
        public static readonly string Extension = ".html";

        public HTMLPage(string title)
        {
            htmlElements = new List<IHTMLElement>();
            this.title = title;
            padding = 20;
        }

        public string Title
        {
            set
            {
                title = value;
            }
        }

        public int BackColor
        {
            set
            {
                backColor = value;
            }
        }

        public int Padding
        {
            set
            {
                padding = value;
            }
        }

        public void Add(IHTMLElement htmlElement)
        {
            htmlElements.Add(htmlElement);
        }

        /// <summary>
        /// Adds an empty HTMLLine as a spacer.
        /// </summary>
        public void NewLine()
        {
            htmlElements.Add(new HTMLLine());
        }

        public void AddRange(IEnumerable<IHTMLElement> htmlElements)
        {
            this.htmlElements.AddRange(htmlElements);
        }

        /// <summary>
        /// The whole document: the title as heading, then the elements in order; each kind of
        /// element's styles are gathered once in the head.
        /// </summary>
        public string ToHTML()
        {
            StringBuilder html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/>");

            if (title != null)
                html.Append("<title>" + System.Net.WebUtility.HtmlEncode(title) + "</title>");

            // The back colour is an RGB value; 0, the default, leaves the browser's own.
            html.Append("<style>body { font-family: sans-serif; padding: " + padding + "px;" + (backColor == 0 ? "" : " background-color: #" + (backColor & 0xFFFFFF).ToString("X6") + ";") + " } ");
            html.Append(string.Join(" ", htmlElements.Select(element => element.GetStyles()).Where(styles => styles.Length > 0).Distinct()));
            html.Append("</style></head><body>");

            if (title != null)
                html.Append("<h1>" + System.Net.WebUtility.HtmlEncode(title) + "</h1>");

            foreach (IHTMLElement htmlElement in htmlElements)
                html.Append(htmlElement.ToHTML());

            return html.Append("</body></html>").ToString();
        }

    }
}
