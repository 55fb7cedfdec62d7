namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The short form of an enhanced parameter (its metadata), which a vehicle keeps to decode its
    /// supported parameter responses.
    /// </summary>
    public class EnhancedParameterShort
    {
    }
}
