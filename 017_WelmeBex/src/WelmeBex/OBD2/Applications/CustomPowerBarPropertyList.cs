/*
 * Exposes a power bar's range and caption as properties that read and write the wrapped bar
 * directly, with no state of their own. Min and Max are each checked against the other's current
 * value, so widening or shifting the range can depend on which one is set first.
 */
using System;
using WelmeBex.Controls;
using WelmeBex.OBD2.Applications.Properties;
using System.ComponentModel;

namespace WelmeBex.OBD2.Applications
{
    public class CustomPowerBarPropertyList : LoggableItemPropertyList
    {
        /// <summary>
        /// Same bar object the base list receives, kept typed for bar-specific members.
        /// </summary>
        private PowerBar _pb;

        internal CustomPowerBarPropertyList(App.Options.PowerBarControl pb)
            : base(pb)
        {
            this._pb = pb;
        }

        [Category("Category_Data")]
        [DisplayName("DisplayName_Min")]
        [Description("Description_Min")]
        public double Min
        {
            get { return this._pb.MinValue; }
            set
            {
                // Equal values pass. Example: with Max 10, Min 10 is accepted and Min 11 throws.
                if (value > this._pb.MaxValue)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_MinMustBeLessThanMax);
                this._pb.MinValue = value;
            }
        }

        [Category("Category_Data")]
        [DisplayName("DisplayName_Max")]
        [Description("Description_Max")]
        public double Max
        {
            get { return this._pb.MaxValue; }
            set
            {
                // With Min 5, Max 4 throws and Max 5 is accepted.
                if (value < this._pb.MinValue)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_MaxMustBeGreaterThanMin);
                this._pb.MaxValue = value;
            }
        }

        [Category("Category_Appearance")]
        [Description("Description_DisplayName")]
        [DisplayName("DisplayName_DisplayName")]
        public String DisplayName
        {
            // The caption is stored in the bar's LabelText.
            get { return this._pb.LabelText; }
            set { this._pb.LabelText = value; }
        }
    }
}
