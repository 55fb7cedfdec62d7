using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using WelmeBex.Controls;

namespace App.Options
{
    /// <summary>
    /// Property grid view of a dial gauge; setters check each value before passing it to the gauge,
    /// and throw so the grid can reject bad input.
    /// </summary>
    public class GaugeProperties : ReadingPropertyView
    {
        private GaugePanel gauge;

        internal GaugeProperties(GaugePanel gauge)
            : base(gauge)
        {
            this.gauge = gauge;
        }

        [global::f.b("DisplayName_Min"), global::f.A("Description_Min")]
        [global::f.a("Category_Data")]
        public int MinimumValue
        {
            get
            {
                return this.gauge.MinValue;
            }
            set
            {
                // The minimum may equal the maximum but never exceed it; raise the maximum first
                // when moving the range up.
                if (value > this.gauge.MaxValue)
                    throw new Exception(f.B.cZAo);

                this.gauge.MinValue = value;
            }
        }

        [global::f.b("DisplayName_Max"), global::f.A("Description_Max")]
        [global::f.a("Category_Data")]
        public int MaximumValue
        {
            get
            {
                return this.gauge.MaxValue;
            }
            set
            {
                // This mirrors the minimum check, so the range stays ordered whichever end is
                // edited first.
                if (value < this.gauge.MinValue)
                    throw new Exception(f.B.cZAN);

                this.gauge.MaxValue = value;
            }
        }

        [global::f.b("DisplayName_RedLineStartValue"), global::f.a("Category_Data"), DefaultValue(0), global::f.A("Description_RedLineStartValue")]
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

        [global::f.A("Description_DisplayMultiplier"), global::f.b("DisplayName_DisplayMultiplier"), global::f.a("Category_Data")]
        public double DisplayMultiplier
        {
            get
            {
                return this.gauge.DigitalDisplayMultiplier;
            }
            set
            {
                // Zero is rejected because every reading would show as zero; negative multipliers
                // are allowed and flip the sign.
                if (value == 0)
                    throw new Exception(f.B.cZAM);

                this.gauge.DigitalDisplayMultiplier = value;

                // The shown number depends on the multiplier, so the display is refreshed at once
                // instead of waiting for the next reading.
                this.gauge.RefreshDisplay();
            }
        }

        [global::f.A("Description_NumberOfDecimalsDisplay"), global::f.b("DisplayName_NumberOfDecimalsDisplay"), global::f.a("Category_Data")]
        public int NumberOfDecimals
        {
            get
            {
                return this.gauge.NumberOfDecimalsDisplay;
            }
            set
            {
                // Zero decimals is allowed and shows whole numbers only.
                if (value < 0)
                    throw new Exception(f.B.cZAO);

                this.gauge.NumberOfDecimalsDisplay = value;
            }
        }
        
        [global::f.b("DisplayName_NumberOfMajorTicks"), global::f.A("Description_NumberOfMajorTicks"), global::f.a("Category_TickMarks")]
        public int MajorTickCount
        {
            get
            {
                return this.gauge.NumberOfTicks;
            }
            set
            {
                // Fewer than four major ticks is rejected.
                if (value < 4)
                    throw new Exception(f.B.cZAp);

                this.gauge.NumberOfTicks = value;
            }
        }

        [global::f.b("DisplayName_NumberOfMinorTicks"), global::f.A("Description_NumberOfMinorTicks"), global::f.a("Category_TickMarks")]
        public int MinorTickCount
        {
            get
            {
                return this.gauge.NumberOfMinorTicks;
            }
            set
            {
                // At least one minor tick is required; the tick length and border width below use
                // the same check and message.
                if (value < 1)
                    throw new Exception(f.B.cZAP);

                this.gauge.NumberOfMinorTicks = value;
            }
        }

        [global::f.b("DisplayName_TickLength"), global::f.A("Description_TickLength"), global::f.a("Category_TickMarks")]
        public int TickLength
        {
            get
            {
                return this.gauge.TickLength;
            }
            set
            {
                if (value < 1)
                    throw new Exception(f.B.cZAP);

                this.gauge.TickLength = value;
            }
        }

        [global::f.b("DisplayName_Font"), global::f.A("Description_Font"), global::f.a("Category_Appearance")]
        public Font Font
        {
            get
            {
                return ((Control)this.gauge).Font;
            }
            set
            {
                ((Control)this.gauge).Font = value;

                ((Control)this.gauge).Invalidate();
            }
        }

        [global::f.A("Description_Font"), global::f.b("DisplayName_NumberFont"), global::f.a("Category_Appearance")]
        public Font NumberFont
        {
            get
            {
                return this.gauge.NumberFont;
            }
            set
            {
                this.gauge.NumberFont = value;
                ((Control)this.gauge).Invalidate();
            }
        }

        [global::f.A("Description_SweepAngle"), global::f.b("DisplayName_SweepAngle"), global::f.a("Category_Needle")]
        public float SweepAngle
        {
            get
            {
                return this.gauge.SweepAngle;
            }
            set
            {
                this.gauge.SweepAngle = value;
            }
        }

        [global::f.A("Description_StartAngle"), global::f.b("DisplayName_StartAngle"), global::f.a("Category_Needle")]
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

        [global::f.A("Description_DisplayName"), global::f.b("DisplayName_DisplayName"), global::f.a("Category_Appearance")]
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

        [DefaultValue(50), global::f.a("Category_Appearance"), global::f.A("Description_RefreshInterval"), global::f.b("DisplayName_RefreshInterval")]
        public int RefreshInterval
        {
            get
            {
                return this.gauge.RefreshInterval;
            }
            set
            {
                // Zero is allowed; only negative intervals are rejected, with the shared
                // invalid-value text.
                if (value < 0)
                    throw new Exception(WelmeBex.Resources.General.Strings.InvalidValueText);

                this.gauge.RefreshInterval = value;
            }
        }

        [global::f.b("DisplayName_BorderWidth"), global::f.A("Description_BorderWidth"), global::f.a("Category_Appearance")]
        public int BorderWidth
        {
            get
            {
                return this.gauge.BorderWidth;
            }
            set
            {
                if (value < 1)
                    throw new Exception(f.B.cZAP);

                this.gauge.BorderWidth = value;
            }
        }

        [global::f.b("DisplayName_BackgroundImage"), Editor(typeof(FuelDisplayEditor), typeof(UITypeEditor)), global::f.a("Category_Image")]
        [TypeConverter(typeof(AlTypeConverter))]
        [global::f.A("Description_Image")]
        public ColorZones BackgroundImage { get { return this.gauge.Zones; } }

        [global::f.b("DisplayName_ShowTicks"), DefaultValue(true), global::f.a("Category_TickMarks"), global::f.A("Description_ShowTicks")]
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

        [global::f.b("DisplayName_ShowValue"), DefaultValue(true), global::f.A("Description_ShowValue"), global::f.a("Category_Data")]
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

        [global::f.b("DisplayName_ShowUnits"), global::f.A("Description_ShowUnits"), global::f.a("Category_Data"), DefaultValue(false)]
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

        [global::f.b("DisplayName_Square"), global::f.A("Description_Square"), global::f.a("Category_Appearance"), DefaultValue(true)]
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
