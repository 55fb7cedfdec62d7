/*
 * A rounded, titled label that shows one numeric reading as large bold text beneath a smaller
 * caption. NumericValue rounds the value to DecimalPlaces, formats it with formatString, and sends
 * the text to the control only when it differs from the last text sent. DecimalPlaces rebuilds
 * formatString and re-renders the stored value. Colour setters other than ForegroundColor, and all
 * text updates from those two properties, go through TaskRunner.RunOnUiThread. ApplyTheme copies a
 * display theme onto these setters, and the gradient colours present at construction stay
 * available as defaults.
 */
using App.Text;
using Marshalling;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace App.Options
{
    public class MetricLabel : RoundedLabel
    {
        public MetricLabel()
        {
            this.formatString = (string)StringDecoder.DecodeText134();
            // Starting empty means the first assignment to NumericValue is compared against an
            // empty string.
            lastText = string.Empty;
            // This is set directly rather than through DecimalPlaces, so the decoded formatString
            // stays in use until DecimalPlaces is assigned a value other than 1.
            decimalPlaces = 1;
            this.InitializeComponent();
            // These are captured after InitializeComponent, so DefaultGradientStart and
            // DefaultGradientEnd keep the base control's initial gradient even after a theme has
            // changed it.
            defaultGradientStart = base.BackColor1;
            defaultGradientEnd = base.BackColor2;
            this.Font = new Font((string)StringDecoder.DecodeText026(), 27.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.TitleFont = new Font(this.Font.FontFamily, 12f);
            base.TitleGradientMode = LinearGradientMode.Vertical;
        }

        public Color TitleBackColorStart
        {
            get
            {
                return base.TitleBackColor1;
            }
            set
            {
                TaskRunner.RunOnUiThread(delegate
                {
                    base.TitleBackColor1 = value;
                });
            }
        }

        public Color TitleBackColorEnd
        {
            get
            {
                return base.TitleBackColor2;
            }
            set
            {
                TaskRunner.RunOnUiThread(delegate
                {
                    base.TitleBackColor2 = value;
                });
            }
        }

        public Color TitleTextColor
        {
            get
            {
                return base.TitleColor;
            }
            set
            {
                TaskRunner.RunOnUiThread(delegate
                {
                    base.TitleColor = value;
                });
            }
        }

        public Color ForegroundColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // Unlike the other colour setters, this one assigns the base property on the
                // calling thread.
                base.ForeColor = value;
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                TaskRunner.RunOnUiThread(delegate
                {
                    base.BackColor = value;
                });
            }
        }

        public Color GradientStart
        {
            get
            {
                return base.BackColor1;
            }
            set
            {
                TaskRunner.RunOnUiThread(delegate
                {
                    base.BackColor1 = value;
                });
            }
        }

        public Color GradientEnd
        {
            get
            {
                return base.BackColor2;
            }
            set
            {
                TaskRunner.RunOnUiThread(delegate
                {
                    base.BackColor2 = value;
                });
            }
        }

        public Color DefaultGradientStart
        {
            get
            {
                return defaultGradientStart;
            }
        }

        public Color DefaultGradientEnd
        {
            get
            {
                return defaultGradientEnd;
            }
        }

        public double NumericValue
        {
            set
            {
                // The raw value is kept even when the text does not change, so DecimalPlaces can
                // re-render it later.
                this.numericValue = value;
                // Math.Round(double, int) uses banker's rounding, so with one place 12.25 becomes
                // 12.2 and 12.35 becomes 12.4. It throws if decimalPlaces is below 0 or above 15.
                string text = System.Math.Round(value, this.decimalPlaces).ToString(this.formatString);
                // If 12.31 and then 12.34 both produce the same text, the second call skips both
                // the UI dispatch and the Refresh.
                if (!this.lastText.Equals(text))
                {
                    this.lastText = text;
                    TaskRunner.RunOnUiThread(delegate
                    {
                        this.Text = text;
                        base.Refresh();
                    });
                }

            }
        }

        public string Caption
        {
            get
            {
                return base.TitleText;
            }
            set
            {
                base.TitleText = value;
            }
        }

        public int DecimalPlaces
        {
            get
            {
                return this.decimalPlaces;
            }
            set
            {
                // Assigning the current count does nothing.
                if (this.decimalPlaces != value)
                {
                    this.decimalPlaces = value;
                    // The format is assembled from decoded pieces: one leading piece, a separator
                    // piece only when places exceed zero, and then one more piece per place. For 2
                    // places that gives eth, dxe, eth, eth.
                    StringBuilder builder = new StringBuilder();
                    builder.Append((string)StringDecoder.eth());
                    if (this.decimalPlaces > 0)
                    {
                        builder.Append((string)StringDecoder.dxe());
                    }
                    for (int i = 0; i < this.decimalPlaces; i++)
                    {
                        builder.Append((string)StringDecoder.eth());
                    }
                    this.formatString = builder.ToString();
                    TaskRunner.RunOnUiThread(delegate
                    {
                        // This line rounds the stored numericValue to the new count. lastText is
                        // left unchanged, so the next NumericValue compares against text in the
                        // old format.
                        this.Text = System.Math.Round(this.numericValue, value).ToString(this.formatString);
                        base.Refresh();
                    });
                }

            }
        }

        /// <summary>
        /// Colours go through the property setters, while the two border colours are written
        /// straight to the base control.
        /// </summary>
        public void ApplyTheme(WelmeBex.OBD2.Applications.DigitalDisplayTheme scheme)
        {
            this.ForegroundColor = scheme.ForeColor;
            this.GradientStart = scheme.BackColor;
            this.GradientEnd = scheme.BackColor2;
            this.TitleTextColor = scheme.Label.ForeColor;
            this.TitleBackColorStart = scheme.Label.BackColor;
            this.TitleBackColorEnd = scheme.Label.BackColor2;
            base.BorderColor1 = scheme.BorderColor1;
            base.BorderColor2 = scheme.BorderColor2;
        }

        public void ClearText()
        {
            // Resetting lastText forces the next NumericValue to repaint, even when its value is
            // unchanged.
            this.lastText = string.Empty;
            this.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// This is the custom numeric format passed to double.ToString.
        /// </summary>
        private string formatString;

        private Color defaultGradientStart;

        private Color defaultGradientEnd;

        /// <summary>
        /// This holds the last formatted text queued for display, and it is what NumericValue
        /// compares against.
        /// </summary>
        private string lastText;

        private double numericValue;

        private int decimalPlaces;

        private IContainer components;
    }
}
