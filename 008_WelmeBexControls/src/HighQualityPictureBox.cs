/*
 * A PictureBox that sets high-quality bicubic interpolation before both paint passes, so scaled
 * images and background images are drawn smoothly.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class HighQualityPictureBox : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            base.OnPaint(pe);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            base.OnPaintBackground(pevent);
        }
    }
}
