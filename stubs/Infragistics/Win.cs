/*
 * Stand-in for the Infragistics controls (Infragistics.Win): the appearance object the program's
 * designers and the Themer set on labels, panels, tabs and grids, and the enums they use. An
 * appearance tells its owner when it changes, and the owner paints or copies its colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum GradientStyle
    {
        Default,
        Vertical,
        Horizontal,
        Rectangular
    }

    public enum GradientAlignment
    {
        Default,
        Element
    }

    public enum UIElementBorderStyle
    {
        Default,
        Solid,
        Dotted
    }

    public enum HAlign
    {
        Default,
        Left,
        Right
    }

    public enum TextTrimming
    {
        Default,
        EllipsisCharacter
    }

    public enum HeaderStyle
    {
        Default,
        WindowsXPCommand
    }

    /// <summary>
    /// Target of the designers' resources.ApplyResources(appearance.FontData, ...) calls.
    /// </summary>
    public class FontData
    {
    }

    /// <summary>
    /// Colours and alignment of one element. Every setter raises Changed so the owning control
    /// can show the new values.
    /// </summary>
    public abstract class AppearanceBase
    {
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private Color foreColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private GradientStyle backGradientStyle;
        private HAlign textHAlign;
        private readonly FontData fontData = new FontData();

        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; OnChanged(); }
        }

        public GradientStyle BackGradientStyle
        {
            get { return backGradientStyle; }
            set { backGradientStyle = value; OnChanged(); }
        }

        public GradientAlignment BackGradientAlignment { get; set; }

        public TextTrimming TextTrimming { get; set; }

        public HAlign ImageHAlign { get; set; }

        public HAlign TextHAlign
        {
            get { return textHAlign; }
            set { textHAlign = value; OnChanged(); }
        }

        public string TextHAlignAsString
        {
            get { return textHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }

        public FontData FontData
        {
            get { return fontData; }
        }

        public string ForceApplyResources { get; set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the rectangle with BackColor, or with the gradient to BackColor2 that
        /// BackGradientStyle names. Returns false when there is no back colour to paint.
        /// </summary>
        internal bool PaintBackground(Graphics graphics, Rectangle bounds)
        {
            if (backColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
                return false;
            Color color2 = backColor2.IsEmpty ? backColor : backColor2;
            if (backGradientStyle == GradientStyle.Vertical || backGradientStyle == GradientStyle.Horizontal)
            {
                float angle = backGradientStyle == GradientStyle.Vertical ? 90f : 0f;
                using (Brush brush = new LinearGradientBrush(bounds, backColor, color2, angle))
                    graphics.FillRectangle(brush, bounds);
            }
            else if (backGradientStyle == GradientStyle.Rectangular)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddRectangle(bounds);
                    using (PathGradientBrush brush = new PathGradientBrush(path))
                    {
                        brush.CenterColor = color2;
                        brush.SurroundColors = new Color[] { backColor };
                        graphics.FillRectangle(brush, bounds);
                    }
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(backColor))
                    graphics.FillRectangle(brush, bounds);
            }
            return true;
        }

        internal void PaintBorder(Graphics graphics, Rectangle bounds)
        {
            if (borderColor.IsEmpty)
                return;
            using (Pen pen = new Pen(borderColor))
                graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }
    }

    public class Appearance : AppearanceBase
    {
    }

    /// <summary>
    /// Holds the appearance property of a control and repaints the control when that
    /// appearance, or any of its values, changes.
    /// </summary>
    internal class AppearanceHolder
    {
        private readonly Action changed;
        private AppearanceBase appearance;

        internal AppearanceHolder(Action changed)
        {
            this.changed = changed;
        }

        internal AppearanceBase Appearance
        {
            get
            {
                if (appearance == null)
                    Set(new Appearance());
                return appearance;
            }
            set
            {
                Set(value ?? new Appearance());
                changed();
            }
        }

        private void Set(AppearanceBase value)
        {
            if (appearance != null)
                appearance.Changed -= OnAppearanceChanged;
            appearance = value;
            appearance.Changed += OnAppearanceChanged;
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            changed();
        }

        internal static void ApplyTo(Control control, AppearanceBase appearance)
        {
            if (!appearance.ForeColor.IsEmpty)
                control.ForeColor = appearance.ForeColor;
            control.Invalidate(true);
        }
    }
}
