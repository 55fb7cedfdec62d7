using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace WelmeBex.Controls
{
    /// <summary>
    /// Custom drop-down control to select both pre-defined and custom colors
    /// </summary>
    public class ColorPickerComboBox : ComboBox
    {
        /// <summary>
        /// The one list entry for a color that has no known name. Its text is its RGB triple, so it
        /// never matches a name that Color.FromName can resolve.
        /// </summary>
        private CustomColor customColor;
        private MoreItem moreItem;

        public ColorPickerComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            if (!DesignMode)
            {
                // Items are stored as name strings so Color.FromName can turn them back into
                // colors. DeclaredOnly keeps only the color properties of Color and SystemColors
                // themselves.
                foreach (PropertyInfo info in typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    Items.Add(info.Name);
                }

                foreach (PropertyInfo info in typeof(SystemColors).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    Items.Add(info.Name);
                }

                // This value is shown by the custom entry until the user picks or assigns another
                // unnamed color.
                customColor = new CustomColor() { Color = Color.FromArgb(51, 51, 51) };
                Items.Add(customColor);

                moreItem = new MoreItem();
                Items.Add(moreItem);
            }

            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Gets or sets the Color selected by this control
        /// </summary>
        public Color Color
        {
            get
            {
                // This is a reference comparison: only the custom entry and no selection skip the name lookup.
                if (this.SelectedItem == this.customColor)
                {
                    return this.customColor.Color;
                }

                return this.SelectedItem == null ? Color.Empty : Color.FromName(this.SelectedItem.ToString());
            }
            set
            {
                // This only selects an item if value.Name is in the list. An unnamed color's Name
                // is its hex ARGB text, so the selection is cleared and the custom entry takes
                // the value instead.
                this.SelectedIndex = this.Items.IndexOf(value.Name);
                if (SelectedItem == null)
                {
                    this.customColor.Color = value;
                    this.SelectedItem = this.customColor;
                }
            }
        }

        public event EventHandler ColorChanged;

        /// <summary>
        /// Handles DrawItem event for custom drawing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            if (e.Index >= 0)
            {
                object o = this.Items[e.Index];
                // "Custom..." has no swatch. Its text is still indented 30 px so it lines up with
                // the color names.
                if (o == this.moreItem)
                {
                    g.DrawString(o.ToString(), this.Font, Brushes.Black, (float)rect.X + 30, (float)rect.Top);
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(o == this.customColor ? customColor.Color : Color.FromName(o.ToString())))
                    {
                        Rectangle colorRect = new Rectangle(rect.X, rect.Y + 2, rect.X + 20, rect.Height - 4);
                        g.FillRectangle(brush, colorRect);
                        using (Pen pen = new Pen(Color.Black, .5f))
                        {
                            g.DrawRectangle(pen, colorRect);
                        }

                        g.DrawString(o.ToString(), this.Font, Brushes.Black, (float)rect.X + 30, (float)rect.Top);
                    }
                }

            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Picking "Custom..." opens the dialog and then moves the selection to the custom
            // entry. That reassignment re-enters this method and raises ColorChanged. On Cancel,
            // the previous custom color stays selected.
            if (SelectedItem == moreItem)
            {
                // Show Color dialog
                using (ColorDialog dlg = new ColorDialog())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        customColor.Color = dlg.Color;
                    }
                }
                SelectedItem = customColor;
            }
            else
            {
                OnColorChanged(e);
            }
        }

        protected virtual void OnColorChanged(EventArgs e)
        {
            this.ColorChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Object to hold CustomColor
        /// </summary>
        private class CustomColor
        {
            public Color Color
            {
                get;
                set;
            }

            public override string ToString()
            {
                return $"({this.Color.R}, {this.Color.G}, {this.Color.B})";
            }
        }

        /// <summary>
        /// Object to hold "Custom..." Item in combo box
        /// </summary>
        private class MoreItem
        {
            public override string ToString()
            {
                return "Custom...";
            }
        }
    }
}
