using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.OBD2.Enhanced.Toyota
{
    /// <summary>
    /// A stored response of a Toyota vehicle to an enhanced parameter request.
    /// </summary>
    public class ToyotaPIDResponseDataMap : VehicleChildOneToMany
    {
        [Preserve(Conditional = true)]
        public string PIDCode { get; set; }

        [Preserve(Conditional = true)]
        public string Response { get; set; }
    }
}
