/*
 * Stand-in for the resources of WelmeBex.Interfaces, which the first commit does not hold: each
 * string is its own key and each image or icon a blank placeholder of its size.
 */
using System.Drawing;

namespace WelmeBex.Interfaces.Properties
{
    internal static class Resources
    {
        internal static string AllFilesText => nameof(AllFilesText);
        internal static string ConfirmVehicleDeleteCaption => nameof(ConfirmVehicleDeleteCaption);
        internal static string ConfirmVehicleDeleteText => nameof(ConfirmVehicleDeleteText);
        internal static string DuplicateVehicleErrorText => nameof(DuplicateVehicleErrorText);
        internal static string ErrorAddingVehicleCaption => nameof(ErrorAddingVehicleCaption);
        internal static string GeneralText => nameof(GeneralText);
        internal static string InvalidValueText => nameof(InvalidValueText);
        internal static string OwnerInformationText => nameof(OwnerInformationText);
        internal static string SelectFileText => nameof(SelectFileText);
        internal static string SelectStoredItemCaption => nameof(SelectStoredItemCaption);
        internal static string SizeText => nameof(SizeText);
        internal static string TransmissionText => nameof(TransmissionText);
        internal static string VehicleEditorCaption => nameof(VehicleEditorCaption);
        internal static string VehicleManagerCaption => nameof(VehicleManagerCaption);
        internal static string WarningCaption => nameof(WarningCaption);

        internal static Bitmap Add16x16 => new Bitmap(16, 16);
        internal static Bitmap Delete16x16 => new Bitmap(16, 16);
        internal static Bitmap Export16x16 => new Bitmap(16, 16);
        internal static Bitmap Import16x16 => new Bitmap(16, 16);
        internal static Bitmap Calendar16x16 => new Bitmap(16, 16);
        internal static Bitmap VehicleNode16x16 => new Bitmap(16, 16);
        internal static Bitmap Warning32x32 => new Bitmap(32, 32);

        internal static Icon Warning => Icon.FromHandle(new Bitmap(32, 32).GetHicon());
        internal static Icon StoredVehicleSelector => Icon.FromHandle(new Bitmap(16, 16).GetHicon());
    }
}
