namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// How a vehicle is reached: not at all, or through an ELM327-style adapter.
    /// </summary>
    public enum ConnectionMethodType
    {
        None,
        ELM
    }
}
