// The language resources namespace VehicleManagementBase imports; the texts it shows are written
// in place, so it holds no type.
namespace WelmeBex.Resources.Language
{
}
