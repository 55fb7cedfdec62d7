namespace Obd
{
    /// <summary>
    /// Source0 is 0, so it is the value of an unset field.
    /// </summary>
    public enum RequestSource
    {
        Source0 = 0,
        Source1 = 1,
        Source2 = 2,
        Source3 = 3,
        Source4 = 4,
    }
}
