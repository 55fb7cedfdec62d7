namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Whether a trip meter is the one counting.
    /// </summary>
    public enum TripState
    {
        Open,
        Closed
    }
}
