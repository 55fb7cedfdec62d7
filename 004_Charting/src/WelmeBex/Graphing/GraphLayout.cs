/*
 * Grid of rows and columns for placing graphs; GraphSettings writes it as a GraphLayout element.
 */
using System.Globalization;
using System.Xml;

namespace WelmeBex.Graphing
{
    public class GraphLayout
    {
        public GraphLayout(int rows, int columns)
        {
            Rows = rows;
            Columns = columns;
        }

        public int Rows
        {
            set
            {
                rows_ = value;
            }
        }

        public int Columns
        {
            set
            {
                columns_ = value;
            }
        }

        /// <summary>
        /// Cell count of the grid: 2 rows by 3 columns gives 6, and zero in either gives 0.
        /// </summary>
        public int TotalCells => rows_ * columns_;

        internal void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("GraphLayout");
            writer.WriteAttributeString("Rows", rows_.ToString(cultureInfo));
            writer.WriteAttributeString("Columns", columns_.ToString(cultureInfo));
            writer.WriteEndElement();
        }

        int rows_;
        int columns_;
    }
}
