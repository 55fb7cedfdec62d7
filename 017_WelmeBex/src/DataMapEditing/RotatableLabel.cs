/*
 * Label that paints its text centered in the client area, either level or rotated to read from
 * bottom to top.
 */
using System.Windows.Forms;

namespace DataMapEditing
{
	/// <summary>
	/// Label that draws its text centered, either horizontally or rotated vertically.
	/// </summary>
	public class RotatableLabel : Label
    {
		Orientation orientation = Orientation.Horizontal;
		public Orientation Orientation
		{
			get { return orientation; }
			set
			{
				// Repaints only when the value actually changes.
				if (orientation != value)
				{
					orientation = value;
					Invalidate();
				}
			}
		}
		

		protected override void OnPaint(PaintEventArgs e)
		{
			string drawText = this.Text;

			if (!string.IsNullOrEmpty(drawText))
			{
				System.Drawing.Graphics g = e.Graphics;
				System.Drawing.SizeF actualSize = g.MeasureString(drawText, this.Font);
				float availableWidth;
				float availableHeight;

				// Rotating by -90 degrees and then moving the origin to the bottom edge makes the
				// text run upward. Width and height are swapped so the centering below works in
				// the rotated space.
				if (orientation == Orientation.Vertical)
				{
					availableWidth = ClientRectangle.Height;
					availableHeight = ClientRectangle.Width;
					
					System.Drawing.PointF textOrigin = new System.Drawing.PointF(0, this.ClientRectangle.Bottom);
					g.ResetTransform();
					g.RotateTransform(-90);
					g.TranslateTransform(textOrigin.X, textOrigin.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				else
				{
					availableWidth = ClientRectangle.Width;
					availableHeight = ClientRectangle.Height;
				}
				
				using (System.Drawing.Brush textBrush = new System.Drawing.SolidBrush(this.ForeColor))
				{
					// For example, a vertical label 20 wide and 100 high with text measuring 60 by
					// 12 starts 20 along and 4 across.
					g.DrawString(drawText, this.Font, textBrush, 0.5f * (availableWidth - actualSize.Width), 0.5f * (availableHeight - actualSize.Height));
				}
			}
		}
    }
}
