/*
 * Holds the add-on identifiers compared with decoded add-on ids, and the key formats passed to the
 * native decoder.
 */
namespace WelmeBex.KeyVerification
{
    /// <summary>
    /// Contains the types of add-ons for WelmeBex products.
    /// </summary>
    public enum AddOn
    {
        ProfessionalOption = 55
    }
    
	public enum KeyType
	{
		Base32 = 0,
		Base10 = 1
	}
}
