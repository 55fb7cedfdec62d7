/*
 * Exposes a linear gauge's editable settings as properties that read from the wrapped gauge and
 * write straight back to it, so the gauge holds all the state and this object keeps none of its
 * own. Setters check the value first and throw an Exception with a message from the dashboard
 * resources, which leaves the gauge unchanged. Min and Max are each checked against the other's
 * current value, so the order of edits matters.
 */
using System;
using WelmeBex.Controls;
using System.Drawing;
using WelmeBex.OBD2.Applications.Properties;
using System.ComponentModel;

namespace WelmeBex.OBD2.Applications
{
    public class CustomLinearGaugePropertyList : LoggableItemPropertyList
    {
        /// <summary>
        /// Typed reference to the same gauge handed to the base list, kept so the properties can
        /// reach gauge-specific members.
        /// </summary>
        private LinearGauge _lg;

        internal CustomLinearGaugePropertyList(App.Options.LinearGaugeControl lg)
            : base(lg)
        {
            this._lg = lg;
        }

        #region Properties
        [Category("Category_Appearance")]
        [DisplayName("DisplayName_DisplayName")]
        [Description("Description_DisplayName")]
        public String DisplayName
        {
            get { return this._lg.DisplayName; }
            set { this._lg.DisplayName = value; }
        }

        [DisplayName("DisplayName_Min")]
        [Description("Description_Min")]
        [Category("Category_Data")]
        public double Min
        {
            get { return this._lg.MinValue; }
            set
            {
                // Equal is allowed, so Min can equal Max. Example: with Max 100, setting Min to
                // 120 throws and Min 100 is accepted. To move a range from 0..100 to 200..300, set
                // Max first, because setting Min to 200 while Max is still 100 throws.
                if (value > this._lg.MaxValue)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_MinMustBeLessThanMax);
                this._lg.MinValue = value;
            }
        }

        [Category("Category_Data")]
        [DisplayName("DisplayName_Max")]
        [Description("Description_Max")]
        public double Max
        {
            get { return this._lg.MaxValue; }
            set
            {
                // Mirror of the Min check: with Min 50, setting Max to 40 throws and Max 50 is
                // accepted.
                if (value < this._lg.MinValue)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_MaxMustBeGreaterThanMin);
                this._lg.MaxValue = value;
            }
        }

        [Category("Category_TickMarks")]
        [Description("Description_NumberOfMajorTicks")]
        [DisplayName("DisplayName_NumberOfMajorTicks")]
        public int NumberOfMajorTicks
        {
            get { return this._lg.NumberOfMajorTicks; }
            set
            {
                // Values below 2 are rejected, so a count of 0 or 1 never reaches the gauge.
                if (value < 2)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_InvalidValue);
                this._lg.NumberOfMajorTicks = value;
            }
        }

        [Description("Description_NumberOfMinorTicks")]
        [Category("Category_TickMarks")]
        [DisplayName("DisplayName_NumberOfMinorTicks")]
        public int NumberOfMinorTicks
        {
            get { return this._lg.NumberOfMinorTicks; }
            set
            {
                // Same lower bound of 2 as the major tick count.
                if (value < 2)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_InvalidValue);
                this._lg.NumberOfMinorTicks = value;
            }
        }

        [Category("Category_Data")]
        [Description("Description_NumberOfDecimalsDisplay")]
        [DisplayName("DisplayName_NumberOfDecimalsDisplay")]
        public int NumberOfDecimalsDisplay
        {
            get { return this._lg.NumberOfDecimalsDisplay; }
            set
            {
                // Zero is accepted and negative counts are rejected.
                if (value < 0)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
                this._lg.NumberOfDecimalsDisplay = value;
            }
        }

        [Description("Description_Orientation")]
        [DisplayName("DisplayName_Orientation")]
        [Category("Category_Appearance")]
        public Orientation Orientation
        {
            get { return this._lg.Orientation; }
            set
            {
                // Width and height are swapped only when the orientation really changes, and
                // before the new value is stored. Example: a 200x40 horizontal gauge becomes
                // 40x200. Setting the current orientation again leaves the size alone, so repeated
                // sets don't flip it back and forth.
                if (value != this._lg.Orientation)
                    this._lg.Size = new Size(this._lg.Size.Height, this._lg.Size.Width);
                this._lg.Orientation = value;
            }
        }

        [DisplayName("DisplayName_Font")]
        [Category("Category_Appearance")]
        [Description("Description_Font")]
        public Font Font
        {
            get { return this._lg.Font; }
            set
            {
                this._lg.Font = value;
                // The font setters force a repaint here; the other setters in this class don't
                // call Invalidate.
                this._lg.Invalidate();
            }
        }

        [DisplayName("DisplayName_NumberFont")]
        [Category("Category_Appearance")]
        [Description("Description_Font")]
        public Font NumberFont
        {
            get { return this._lg.NumberFont; }
            set
            {
                this._lg.NumberFont = value;
                this._lg.Invalidate();
            }
        }

        [Category("Category_Appearance")]
        [DisplayName("DisplayName_BorderWidth")]
        [Description("Description_BorderWidth")]
        public int BorderWidth
        {
            get { return this._lg.BorderWidth; }
            set
            {
                // The border must be at least 1, so 0 is rejected along with negative widths.
                if (value < 1)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);
                this._lg.BorderWidth = value;
            }
        }
        #endregion



    }
}
