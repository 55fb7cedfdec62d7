using WelmeBex.OBD2;
namespace WelmeBex.Utilities.Fuel
{
    partial class DirectFuelRateCalculator : FuelRateCalculator
    {
    }
}
