/*
 * Row type describing a vehicle by fingerprint, model year, make, model, option and OBD-II
 * protocol; every field is text except Year, an int.
 */
namespace WelmeBex.Debug
{
    public class VehicleEntry : Entry
    {
        [Preserve( Conditional = true )]
        public string FingerPrint { set; get; }

        [Preserve( Conditional = true )]
        public int Year { set; get; }

        [Preserve( Conditional = true )]
        public string Make { set; get; }

        [Preserve( Conditional = true )]
        public string Model { set; get; }

        [Preserve( Conditional = true )]
        public string Option { set; get; }

        [Preserve( Conditional = true )]
        public string Obd2Protocol { set; get; }
    }
}
