/*
 * Product codes that a decoded product number must equal for a key to be valid.
 */
namespace WelmeBex.KeyVerification
{
    /// <summary>
    /// The type of product a key is for
    /// </summary>
    public enum ProductType
    {
        None = 0,
        TouchScan = 1,
        OBDWiz = 2
    }
}
