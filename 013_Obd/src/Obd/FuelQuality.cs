namespace Obd
{
    /// <summary>
    /// How often a catalogue element is polled, from not known to the highest rate.
    /// </summary>
    public enum FuelQuality
    {
        Unknown,
        VeryLow,
        Low,
        Medium,
        MediumHigh,
        High
    }
}
