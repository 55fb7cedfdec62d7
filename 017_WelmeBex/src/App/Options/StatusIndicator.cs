using System.Drawing;
using System.Windows.Forms;

namespace App.Options
{
	/// <summary>
	/// A lamp with a caption on the status bar: off (Off), searching (Connecting) or on (Connected).
	/// </summary>
	public class StatusIndicator : Control
	{
		public StatusIndicator()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		public string Caption { get; set; }

		public IndicatorState State { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int size = System.Math.Min(12, Height - 4);
			Rectangle lamp = new Rectangle(2, (Height - size) / 2, size, size);
			Color color = State == IndicatorState.Connected ? Color.LimeGreen : State == IndicatorState.Connecting ? Color.Gold : Color.DarkGray;
			using (Brush brush = new SolidBrush(color))
				e.Graphics.FillEllipse(brush, lamp);
			e.Graphics.DrawEllipse(Pens.DimGray, lamp);
			TextRenderer.DrawText(e.Graphics, Caption, Font, new Rectangle(lamp.Right + 3, 0, Width - lamp.Right - 3, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
