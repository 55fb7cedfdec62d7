namespace Adapters
{
    /// <summary>
    /// Three kinds numbered 0 to 2; Kind0 is the default value.
    /// </summary>
    public enum TransportKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
    }
}
