/*
 * Stand-in for the Infragistics controls (Infragistics.Win.UltraWinEditors): a colour picker that
 * shows its colour as a swatch with the colour's name and opens a ColorDialog when clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraColorPicker : Control, ISupportInitialize
    {
        private Color color = Color.Empty;

        public UltraColorPicker()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            Size = new Size(120, 21);
            BackColor = SystemColors.Window;
        }

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value)
                    return;
                color = value;
                Invalidate();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Focus();
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
                OnClick(EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = ClientRectangle;
            int side = Math.Max(0, bounds.Height - 6);
            Rectangle swatch = new Rectangle(3, 3, side * 2, side);
            if (!color.IsEmpty)
            {
                using (Brush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
            Rectangle text = new Rectangle(swatch.Right + 4, 0, Math.Max(0, bounds.Width - swatch.Right - 4), bounds.Height);
            string name = color.IsEmpty ? string.Empty : (color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color));
            TextRenderer.DrawText(e.Graphics, name, Font, text, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, bounds, Focused ? SystemColors.Highlight : SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
