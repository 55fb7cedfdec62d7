namespace Adapters
{
    /// <summary>
    /// Three kinds numbered 0 to 2; Kind0 is the default value. The callers name the other two
    /// Wired and Wireless.
    /// </summary>
    public enum TransportKind
    {
        Kind0 = 0,
        Wired = 1,
        Wireless = 2,
    }
}
