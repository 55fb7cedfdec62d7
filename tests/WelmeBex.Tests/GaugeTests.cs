using System.Drawing;
using WelmeBex.Controls;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The round dial of the dashboards and the About page.
    /// </summary>
    [Collection("WinForms")]
    public class GaugeTests
    {
        private static Bitmap Render(Gauge gauge)
        {
            Bitmap bitmap = new Bitmap(gauge.Width, gauge.Height);
            gauge.DrawToBitmap(bitmap, new Rectangle(0, 0, gauge.Width, gauge.Height));
            return bitmap;
        }

        private static bool Differ(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return true;
            return false;
        }

        [Fact]
        public void NeedleFollowsTheValueWithinTheRangeAndAppearanceChangesRedrawTheFace()
        {
            using (Gauge gauge = new Gauge(true) { Size = new Size(200, 200) })
            {
                gauge.CurrentValue = 0;
                Bitmap atZero = Render(gauge);
                gauge.CurrentValue = 250;
                Assert.Equal(200, gauge.CurrentValue);
                Bitmap atMax = Render(gauge);
                Assert.True(Differ(atZero, atMax));

                // A point of the face above the pivot, clear of needle, ticks and labels.
                Color face = atMax.GetPixel(100, 70);
                gauge.BackColor1 = Color.Red;
                gauge.BackColor2 = Color.Red;
                Assert.NotEqual(face, Render(gauge).GetPixel(100, 70));
            }
        }
    }
}
