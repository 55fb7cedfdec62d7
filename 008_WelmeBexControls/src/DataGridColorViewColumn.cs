/*
 * Shows System.Drawing.Color values in a DataGridView as a thick horizontal stroke of that color
 * instead of text. The column hands a DataGridViewColorCell to its base constructor as the cell
 * template, so every cell in the column is that type. The cell's Paint override draws the
 * background, the stroke and the border itself, each only when the grid asks for that paint part.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WelmeBex.Controls
{
    public class DataGridColorViewColumn : DataGridViewColumn
    {
        public DataGridColorViewColumn() : base(new DataGridViewColorCell())
        {

        }
    }

    public class DataGridViewColorCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Reporting Color here tells the grid that cell values in this column are Color values.
        /// </summary>
        public override Type ValueType
        {
            get { return typeof(System.Drawing.Color); }
        }

        /// <summary>
        /// New rows start with Red until the user or code assigns another color.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get { return System.Drawing.Color.Red; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                // The selected state picks SelectionBackColor over BackColor, so a selected cell
                // is filled with the selection color and the stroke is drawn on top of it.
                using (System.Drawing.SolidBrush cellBackground = new SolidBrush((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                {
                    graphics.FillRectangle(cellBackground, cellBounds);
                }
            }

            if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground && value is Color)
            {
                // Only a boxed Color is drawn. A null or a value of another type draws no
                // stroke.
                using (System.Drawing.Pen penColor = new Pen((Color)value, 4))
                {
                    // For example, cellBounds Y 20 and Height 22 give center 31, and the stroke
                    // runs from Left + 10 to Right - 10 on that row.
                    var center = cellBounds.Y + (cellBounds.Height / 2);
                    graphics.DrawLine(penColor, cellBounds.Left + 10, center, cellBounds.Right - 10, center);
                }
            }

            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                // The border is painted last, so it is drawn over the background fill.
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
        }
    }
}
