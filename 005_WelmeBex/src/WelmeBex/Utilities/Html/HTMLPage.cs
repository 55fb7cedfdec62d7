using System.Collections.Generic;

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

    }
}
