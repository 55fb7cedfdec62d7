/*
 * Three simple elements: a paragraph line (or a line break when it has no text), an inline span,
 * and an image; none of them adds page styles.
 */
using System.Linq;
using System.Text;

namespace WelmeBex.Utilities.Html
{
    public class HTMLLine : IHTMLElement
    {
        string line;
        StringBuilder styles;

        /// <summary>
        /// With no text, ToHTML gives a bare &lt;br/&gt;, which is what HTMLPage.NewLine adds.
        /// </summary>
        public HTMLLine()
        {
            
        }

        public HTMLLine(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Styles are appended with no separator, so each should end in its own semicolon: "color:
        /// red;" then "font-weight: bold;" gives "color: red;font-weight: bold;".
        /// </summary>
        public void AddStyle(string style)
        {
            if (styles == null)
                styles = new StringBuilder();

            styles.Append(style);
        }

        public string ToHTML()
        {
            if (line == null)
                return "<br/>";

            // The text is encoded, but the style text goes into the attribute as given.
            return "<p" + (styles == null ? "" : " style=\"" + styles + "\"") + ">" + System.Net.WebUtility.HtmlEncode(line) + "</p>";
        }

        public string GetStyles()
        {
            return string.Empty;
        }
    }

    public class HTMLText : IHTMLElement
    {
        string line;
        StringBuilder styles;

        public HTMLText(string line)
        {
            this.line = line;
        }

        public void AddStyle(string style)
        {
            if (styles == null)
                styles = new StringBuilder();

            styles.Append(style);
        }

        public string ToHTML()
        {
            return "<span" + (styles == null ? "" : " style=\"" + styles + "\"") + ">" + System.Net.WebUtility.HtmlEncode(line) + "</span>";
        }

        public string GetStyles()
        {
            return string.Empty;
        }
    }

    public class HTMLImage : IHTMLElement
    {
        string imagePath;

        public HTMLImage(string imagePath)
        {
            this.imagePath = imagePath;
        }

        /// <summary>
        /// The path is encoded, so an &amp; in it appears as &amp;amp; inside src.
        /// </summary>
        public string ToHTML()
        {
            return "<img src=\"" + System.Net.WebUtility.HtmlEncode(imagePath) + "\"/>";
        }

        public string GetStyles()
        {
            return string.Empty;
        }
    }
}
