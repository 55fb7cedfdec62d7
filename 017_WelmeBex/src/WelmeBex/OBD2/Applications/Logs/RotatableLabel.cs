/*
 * Label that paints its own caption, either centred along the top edge or rotated a quarter turn
 * counter-clockwise when Orientation is Vertical.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WelmeBex.OBD2.Applications.Logs
{
    public class RotatableLabel : Label
    {
        Orientation _orientation;
        public Orientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                // Repaints only on an actual change.
                if (_orientation != value)
                {
                    _orientation = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                Invalidate();
                return;
            }
            SizeF size = e.Graphics.MeasureString(this.Text, this.Font);
            if (this.Orientation == Orientation.Vertical)
            {
                //reset the coordinate system
                e.Graphics.ResetTransform();
                //rotate the coordinate system
                e.Graphics.RotateTransform(-90);
                 
                //translate it back vertically to align the image to center vertically
                e.Graphics.TranslateTransform(-this.Height, this.Width - this.Height / 2, MatrixOrder.Prepend);                
                //translate it back horizontally to center it
                e.Graphics.TranslateTransform(-size.Width/2, 0, MatrixOrder.Prepend);
                // Drawing at half the text width cancels the prepended shift of minus half the
                // width, so the text starts at the translated origin.
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    e.Graphics.DrawString(Text, this.Font, brush, size.Width/2,0);
            }
            else
            {
                // Centres the text and puts it at the top, so a 100-pixel label with 40-pixel text
                // draws at x = 30.
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    e.Graphics.DrawString(Text, this.Font, brush, this.Width /2 - size.Width / 2, 0);
            }
        }
    }
}
