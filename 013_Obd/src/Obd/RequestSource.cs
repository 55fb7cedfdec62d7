namespace Obd
{
    /// <summary>
    /// Standard is 0, so it is the value of an unset field. The five are the kinds of line a
    /// command file sends (ChatSession): a vehicle request, an extended one, a scope header line,
    /// a control line and an adapter command.
    /// </summary>
    public enum RequestSource
    {
        Standard = 0,
        Extended = 1,
        Header = 2,
        Control = 3,
        Adapter = 4,
    }
}
