/*
 * A digital readout that shows rounded values with themed colors and a fixed number of decimals
 * (moved here from DashboardControl.cs, whose dashboard item reader stays out of the build).
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using WelmeBex.Common;
using WelmeBex.Controls;

namespace WelmeBex.OBD2.Applications
{
    #region DigitalDisplay
    /// <summary>
    /// Label that shows the current reading as its Text and the reading's name as its title, on
    /// gradient backgrounds taken from the base RoundedLabel.
    /// </summary>
    public class DigitalDisplay : RoundedLabel
    {
        #region Member Variables ==================================================

        /// <summary>
        /// Text shown after the decimal count changes; it starts as Strings.C00 and is rebuilt only
        /// by the NumberOfDecimalsDisplay setter.
        /// </summary>
        private string zeroPlaceHolder;

        /// <summary>
        /// Snapshot of the base gradient colors taken in the constructor before any theme is
        /// applied, so callers can read the original colors back.
        /// </summary>
        private Color defaultDisplayBackColor1;
        private Color defaultDisplayBackColor2;

        #region Value Display
        private string displayName;

        /// <summary>
        /// This is the value that's being displayed
        /// </summary>
        private double dataValue;

        /// <summary>
        /// How many decimal digits to display
        /// </summary>
        private int numberOfDecimalsDisplay;
        #endregion
        #endregion

        #region Constructor =======================================================
        public DigitalDisplay()
        {
            zeroPlaceHolder = Strings.C00;
            displayName = string.Empty;
            // Set through the field, so the setter's change check later ignores an assignment of 1
            // and the starting placeholder stays Strings.C00.
            numberOfDecimalsDisplay = 1;
            InitializeComponent();
            // Captured after InitializeComponent but before any theme or caller changes them.
            defaultDisplayBackColor1 = BackColor1;
            defaultDisplayBackColor2 = BackColor2;
            // The value uses a 27.75 point bold font named by Strings.DigitalDisplayRegular; the
            // title uses the same family at 12 points.
            this.Font = new Font(Strings.DigitalDisplayRegular,
                27.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            TitleFont = new Font(this.Font.FontFamily, 12.0f);
            TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
        }
        #endregion

        #region Properties ========================================================

        #region Theme
        /// <summary>
        /// Exposes the starting color for the gradient of the value labe (Title)
        /// </summary>
        public Color DisplayNameBackColor1
        {
            get { return TitleBackColor1; }

            set
            {
                // The theme setters make their assignment through ThreadHelper.SyncExecute with
                // this control; ValueForeColor is the only one that assigns directly.
                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate { TitleBackColor1 = value; }));
            }
        }

        /// <summary>
        /// Exposes the ending color for the gradient of the value label (Title)
        /// </summary>
        public Color DisplayNameBackColor2
        {
            get { return TitleBackColor2; }

            set
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate { TitleBackColor2 = value; }));
            }
        }

        /// <summary>
        /// Exposes the foreground color for the Title
        /// </summary>
        public Color DisplayNameForeColor
        {
            get { return TitleColor; }

            set
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate { TitleColor = value; }));
            }
        }

        /// <summary>
        /// Exposes the foreground color for the Value
        /// </summary>
        public Color ValueForeColor
        {
            get { return ForeColor; }

            set
            {
                // Assigned directly, unlike the other color setters here.
                ForeColor = value;
            }
        }

        /// <summary>
        /// Exposes the single uniform background color
        /// </summary>
        public Color DisplayBackColor
        {
            get { return BackColor; }

            set
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate { BackColor = value; }));
            }
        }

        /// <summary>
        /// Exposes the starting color for the gradient of the display label (Value)
        /// </summary>
        public Color DisplayBackColor1
        {
            get { return BackColor1; }

            set
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate { BackColor1 = value; }));
            }
        }

        /// <summary>
        /// Exposes the ending color for the gradient of the display label (Value)
        /// </summary>
        public Color DisplayBackColor2
        {
            get { return BackColor2; }

            set
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate { BackColor2 = value; }));
            }
        }


        /// <summary>
        /// This is the default BackColor1 for this type of display
        /// </summary>
        public Color DefaultDisplayBackColor1
        {
            // Read-only: it returns only what the constructor captured.
            get
            {
                return defaultDisplayBackColor1;
            }
        }

        /// <summary>
        /// This is the default BackColor2 for this type of display
        /// </summary>
        public Color DefaultDisplayBackColor2
        {
            get
            {
                return defaultDisplayBackColor2;
            }
        }
        #endregion

        #region Value Display
        /// <summary>
        /// Write-only; the value is rounded to NumberOfDecimalsDisplay digits with Math.Round's
        /// default to-even mode, so with 1 decimal 12.345 gives 12.3 and 2.25 gives 2.2. Math.Round
        /// throws ArgumentOutOfRangeException when the digit count is below 0 or above 15.
        /// </summary>
        public double DataValue
        {
            set
            {
                dataValue = Math.Round(value, NumberOfDecimalsDisplay);
                // Default ToString drops trailing zeros, so 12.0 shows as 12, not as the
                // placeholder's width; the string is built before the delegate so the delegate
                // shows this exact text.
                string newValue = dataValue.ToString();

                ThreadHelper.SyncExecute(this, new MethodInvoker(
                    delegate
                    {
                        Text = newValue;
                        // Refresh repaints at once instead of waiting for the next paint message.
                        Refresh();
                    }));
            }
        }

        /// <summary>
        /// Reads and writes the base title text.
        /// </summary>
        public string DisplayName
        {
            get { return TitleText; }
            set { TitleText = value; }
        }

        public int NumberOfDecimalsDisplay
        {
            get { return numberOfDecimalsDisplay; }

            set
            {
                // Acts only on a real change; the rebuilt placeholder then replaces whatever
                // reading is showing until the next DataValue assignment.
                if (numberOfDecimalsDisplay != value)
                {
                    numberOfDecimalsDisplay = value;
                    // establish the default place holder
                    StringBuilder zeroBuilder = new StringBuilder();
                    // The placeholder is one C0, then CPeriod only when decimals are above zero,
                    // then one C0 per decimal: 0 gives a single C0, and 2 gives C0, CPeriod, C0,
                    // C0. A negative count skips both, leaving a single C0.
                    zeroBuilder.Append(Strings.C0);
                    if (numberOfDecimalsDisplay > 0)
                        zeroBuilder.Append(Strings.CPeriod);

                    // now add the other 0s
                    for (int i = 0; i < numberOfDecimalsDisplay; i++)
                        zeroBuilder.Append(Strings.C0);

                    zeroPlaceHolder = zeroBuilder.ToString();
                    ThreadHelper.SyncExecute(this, new System.Windows.Forms.MethodInvoker(delegate
                    {
                        Text = zeroPlaceHolder;
                        Refresh();
                    }));
                }
            }
        }
        #endregion
        #endregion

        #region Method SetTheme ===================================================
        /// <summary>
        /// Applies the theme through the property setters above, so the threading of each
        /// assignment follows its setter; the border colors are set directly.
        /// </summary>
        public void SetTheme(DigitalDisplayTheme theme)
        {
            ValueForeColor = theme.ForeColor;

            DisplayBackColor1 = theme.BackColor;
            DisplayBackColor2 = theme.BackColor2;

            DisplayNameForeColor = theme.Label.ForeColor;

            DisplayNameBackColor1 = theme.Label.BackColor;
            DisplayNameBackColor2 = theme.Label.BackColor2;

            BorderColor1 = theme.BorderColor1;
            BorderColor2 = theme.BorderColor2;
        }
        #endregion
        #region Method ClearDisplay ===============================================
        /// <summary>
        /// Clears only the text, directly and without Refresh; the stored dataValue is kept.
        /// </summary>
        public void ClearDisplay()
        {
            Text = string.Empty;
        }
        #endregion

        #region Member Method - Dispose ===========================================
        /// <summary>
        /// disposes of any resources this particular object is claiming
        /// </summary>
        /// <param name="disposing">Whether we're disposing </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Member Method - Initialize Component ==============================
        /// <summary>
        /// This method initializes any UI Controls in this object
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        System.ComponentModel.IContainer components = null;
    }
    #endregion
}
