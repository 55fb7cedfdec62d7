/*
 * Adapts a monitor's TestStatus for display as a row, turning its flags into localized text and a
 * status image. A view built from a name alone has no status; then every flag reads false, Status
 * and Continuous are empty and a separate placeholder image is shown.
 */
using System.Drawing;
using WelmeBex.Resources;
using WelmeBex.OBD2.Metadata;

namespace App.Options
{
    public partial class MonitorStatusView
    {
        private readonly string _name;

        /// <summary>
        /// Null when the name-only constructor is used, which is why every property checks it
        /// first.
        /// </summary>
        private readonly TestStatus value_;

        public MonitorStatusView(TestStatus value) { value_ = value; _name = value_.Name; }

        public MonitorStatusView(string name) { _name = name; }


        public string Name { get { return _name; } }

        public bool IsAvailable { get { return (this.value_ != null ? value_.IsAvailable : false); } }

        public bool IsComplete { get { return (this.value_ != null ? this.value_.IsComplete : false); } }

        public bool IsContinuous { get { return (this.value_ != null ? this.value_.IsContinuous : false); } }

        /// <summary>
        /// Availability is checked before completion, so an unavailable monitor reads as not
        /// available whatever its IsComplete flag says.
        /// </summary>
        public string Status
        {
            get
            {
                if (this.value_ == null)
                    return string.Empty;
                else if (!this.value_.IsAvailable)
                    return WelmeBex.Resources.General.Strings.NotAvailableText;
                else
                    return (this.value_.IsComplete ? WelmeBex.Resources.General.Strings.CompleteText : WelmeBex.Resources.General.Strings.IncompleteText);
            }
        }

        /// <summary>
        /// A monitor flagged complete but not available falls through to the unavailable image,
        /// because the complete image needs both flags.
        /// </summary>
        public Image StatusImage
        {
            get
            {
                // Four images in all: one for no monitor item, one for Complete, one for
                // Incomplete, and one for a monitor the vehicle does not have.
                if (this.value_ == null)
                    return global::DeviceListResources.ImageResources.Bitmap059;
                else if (this.value_.IsAvailable && this.value_.IsComplete)
                    return global::DeviceListResources.ImageResources.Bitmap011;
                else
                    return (this.value_.IsAvailable ? global::DeviceListResources.ImageResources.Bitmap178 : global::DeviceListResources.ImageResources.Bitmap013);
            }
        }

        public string Continuous
        {
            get
            {
                if (this.value_ == null)
                    return string.Empty;
                else
                    return (this.IsContinuous ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText);
            }
        }
    }
}
