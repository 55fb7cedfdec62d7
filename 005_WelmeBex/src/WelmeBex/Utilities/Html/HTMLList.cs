using System.Collections.Generic;

namespace WelmeBex.Utilities.Html
{
    /// <summary>
    /// Holds list items as plain strings in the order they were added.
    /// </summary>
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
    }
}
