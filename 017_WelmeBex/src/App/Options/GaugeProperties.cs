/*
 * Property-grid view over a GaugePanel. Each property reads and writes one gauge setting and
 * carries a localized display name, description and category. Setters check the incoming value
 * first and throw a plain Exception with a localized message when it is out of range, so the gauge
 * is left unchanged. Minimum and maximum are checked against each other, so they must be changed
 * in an order that keeps min ≤ max at every step. Some setters also invalidate or refresh the
 * gauge so the change is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using WelmeBex.Controls;
using ImageManager = WelmeBex.OBD2.Applications.ImageManager;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
    public class GaugeProperties : ReadingPropertyView
    {
        private GaugePanel gauge;

        /// <summary>
        /// Keeps its own typed reference besides the one passed to the base, so the properties can
        /// reach GaugePanel members directly.
        /// </summary>
        internal GaugeProperties(GaugePanel gauge)
            : base(gauge)
        {
            this.gauge = gauge;
        }

        [LocalizedDisplayName("DisplayName_Min"), LocalizedDescription("Description_Min")]
        [LocalizedCategory("Category_Data")]
        public int MinimumValue
        {
            get
            {
                return this.gauge.MinValue;
            }
            set
            {
                // Equal values pass, so the minimum may equal MaxValue. With max 100, setting 120
                // throws while 100 is accepted. To move a range of 0..100 up to 200..300, raise
                // the maximum first, or this check fails.
                if (value > this.gauge.MaxValue)
                    throw new Exception(ResourcesCustomDashboard.Error_MinMustBeLessThanMax);

                this.gauge.MinValue = value;
            }
        }

        [LocalizedDisplayName("DisplayName_Max"), LocalizedDescription("Description_Max")]
        [LocalizedCategory("Category_Data")]
        public int MaximumValue
        {
            get
            {
                return this.gauge.MaxValue;
            }
            set
            {
                // Mirror of the minimum check. With min 20, a maximum of 10 throws and 20 is
                // accepted. Moving a range of 20..100 down to 0..10 needs the minimum lowered
                // first.
                if (value < this.gauge.MinValue)
                    throw new Exception(ResourcesCustomDashboard.Error_MaxMustBeGreaterThanMin);

                this.gauge.MaxValue = value;
            }
        }

        /// <summary>
        /// DefaultValue(0) marks 0 as the grid's default for reset and bold display. No range is
        /// checked, so any float is passed on.
        /// </summary>
        [LocalizedDisplayName("DisplayName_RedLineStartValue"), LocalizedCategory("Category_Data"), DefaultValue(0), LocalizedDescription("Description_RedLineStartValue")]
        public float RedLineStartValue
        {
            get
            {
                return this.gauge.RedLineStartValue;
            }
            set
            {
                this.gauge.RedLineStartValue = value;
            }
        }

        [LocalizedDescription("Description_DisplayMultiplier"), LocalizedDisplayName("DisplayName_DisplayMultiplier"), LocalizedCategory("Category_Data")]
        public double DisplayMultiplier
        {
            get
            {
                return this.gauge.DigitalDisplayMultiplier;
            }
            set
            {
                // Only exactly zero is rejected; negative and fractional multipliers pass.
                // RefreshDisplay runs only after the new multiplier has been stored, so the redraw
                // uses it.
                if (value == 0)
                    throw new Exception(ResourcesCustomDashboard.Error_CannotBeZero);

                this.gauge.DigitalDisplayMultiplier = value;

                this.gauge.RefreshDisplay();
            }
        }

        [LocalizedDescription("Description_NumberOfDecimalsDisplay"), LocalizedDisplayName("DisplayName_NumberOfDecimalsDisplay"), LocalizedCategory("Category_Data")]
        public int NumberOfDecimals
        {
            get
            {
                return this.gauge.NumberOfDecimalsDisplay;
            }
            set
            {
                // Zero decimals is allowed; only negative counts throw.
                if (value < 0)
                    throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);

                this.gauge.NumberOfDecimalsDisplay = value;
            }
        }
        
        [LocalizedDisplayName("DisplayName_NumberOfMajorTicks"), LocalizedDescription("Description_NumberOfMajorTicks"), LocalizedCategory("Category_TickMarks")]
        public int MajorTickCount
        {
            get
            {
                return this.gauge.NumberOfTicks;
            }
            set
            {
                // At least four major ticks are required: 4 passes and 3 throws, which matches the
                // "greater than three" message.
                if (value < 4)
                    throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanThree);

                this.gauge.NumberOfTicks = value;
            }
        }

        [LocalizedDisplayName("DisplayName_NumberOfMinorTicks"), LocalizedDescription("Description_NumberOfMinorTicks"), LocalizedCategory("Category_TickMarks")]
        public int MinorTickCount
        {
            get
            {
                return this.gauge.NumberOfMinorTicks;
            }
            set
            {
                // One or more minor ticks; 0 and negative counts throw.
                if (value < 1)
                    throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);

                this.gauge.NumberOfMinorTicks = value;
            }
        }

        [LocalizedDisplayName("DisplayName_TickLength"), LocalizedDescription("Description_TickLength"), LocalizedCategory("Category_TickMarks")]
        public int TickLength
        {
            get
            {
                return this.gauge.TickLength;
            }
            set
            {
                // Tick length must be at least 1, so 0 throws.
                if (value < 1)
                    throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);

                this.gauge.TickLength = value;
            }
        }

        [LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font"), LocalizedCategory("Category_Appearance")]
        public Font Font
        {
            get
            {
                // Reads and writes the gauge's Control.Font through the cast. The setter
                // invalidates the gauge so the text repaints with the new font.
                return ((Control)this.gauge).Font;
            }
            set
            {
                ((Control)this.gauge).Font = value;

                ((Control)this.gauge).Invalidate();
            }
        }

        [LocalizedDescription("Description_Font"), LocalizedDisplayName("DisplayName_NumberFont"), LocalizedCategory("Category_Appearance")]
        public Font NumberFont
        {
            get
            {
                return this.gauge.NumberFont;
            }
            set
            {
                // Stored without any check, then followed by Invalidate so the numbers repaint.
                this.gauge.NumberFont = value;
                ((Control)this.gauge).Invalidate();
            }
        }

        [LocalizedDescription("Description_SweepAngle"), LocalizedDisplayName("DisplayName_SweepAngle"), LocalizedCategory("Category_Needle")]
        public float SweepAngle
        {
            get
            {
                return this.gauge.SweepAngle;
            }
            set
            {
                // Both angles are passed through with no range check in this view.
                this.gauge.SweepAngle = value;
            }
        }

        [LocalizedDescription("Description_StartAngle"), LocalizedDisplayName("DisplayName_StartAngle"), LocalizedCategory("Category_Needle")]
        public float StartAngle
        {
            get
            {
                return this.gauge.StartAngle;
            }
            set
            {
                this.gauge.StartAngle = value;
            }
        }

        [LocalizedDescription("Description_DisplayName"), LocalizedDisplayName("DisplayName_DisplayName"), LocalizedCategory("Category_Appearance")]
        public string BottomLabel
        {
            get
            {
                return this.gauge.BottomLabel;
            }
            set
            {
                this.gauge.BottomLabel = value;
            }
        }

        [DefaultValue(50), LocalizedCategory("Category_Appearance"), LocalizedDescription("Description_RefreshInterval"), LocalizedDisplayName("DisplayName_RefreshInterval")]
        public int RefreshInterval
        {
            get
            {
                return this.gauge.RefreshInterval;
            }
            set
            {
                // DefaultValue(50) marks 50 as the grid default. Only negative intervals throw, so
                // zero is accepted. This check uses the general invalid-value message rather than
                // a dashboard-specific one.
                if (value < 0)
                    throw new Exception(WelmeBex.Resources.General.Strings.InvalidValueText);

                this.gauge.RefreshInterval = value;
            }
        }

        [LocalizedDisplayName("DisplayName_BorderWidth"), LocalizedDescription("Description_BorderWidth"), LocalizedCategory("Category_Appearance")]
        public int BorderWidth
        {
            get
            {
                return this.gauge.BorderWidth;
            }
            set
            {
                // Border width must be at least 1; 0 throws.
                if (value < 1)
                    throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);

                this.gauge.BorderWidth = value;
            }
        }

        [LocalizedDisplayName("DisplayName_BackgroundImage"), Editor(typeof(ImageManagerEditor), typeof(UITypeEditor)), LocalizedCategory("Category_Image")]
        [TypeConverter(typeof(ImageManagerConverter))]
        [LocalizedDescription("Description_Image")]
        public ImageManager BackgroundImage { get { return this.gauge.Zones; } }

        /// <summary>
        /// ShowTicks and ShowValue both declare true as their grid default.
        /// </summary>
        [LocalizedDisplayName("DisplayName_ShowTicks"), DefaultValue(true), LocalizedCategory("Category_TickMarks"), LocalizedDescription("Description_ShowTicks")]
        public bool ShowTicks
        {
            get
            {
                return this.gauge.ShowTicks;
            }
            set
            {
                this.gauge.ShowTicks = value;
            }
        }

        [LocalizedDisplayName("DisplayName_ShowValue"), DefaultValue(true), LocalizedDescription("Description_ShowValue"), LocalizedCategory("Category_Data")]
        public bool ShowValue
        {
            get
            {
                return this.gauge.ShowValue;
            }
            set
            {
                this.gauge.ShowValue = value;
            }
        }

        /// <summary>
        /// Uses the ShowUnits name and description. Unlike the two flags above, its declared
        /// default is false.
        /// </summary>
        [LocalizedDisplayName("DisplayName_ShowUnits"), LocalizedDescription("Description_ShowUnits"), LocalizedCategory("Category_Data"), DefaultValue(false)]
        public bool ShowName
        {
            get
            {
                return this.gauge.ShowName;
            }
            set
            {
                this.gauge.ShowName = value;
            }
        }

        /// <summary>
        /// Declared default is true; the value is passed straight to the gauge.
        /// </summary>
        [LocalizedDisplayName("DisplayName_Square"), LocalizedDescription("Description_Square"), LocalizedCategory("Category_Appearance"), DefaultValue(true)]
        public bool Square
        {
            get
            {
                return this.gauge.Square;
            }
            set
            {
                this.gauge.Square = value;
            }
        }
    }
}
