/*
 * An internal pair of settable string labels, one primary and one secondary.
 */
namespace Channels
{
    internal interface IDisplayLabels
    {
        string PrimaryLabel { get; set; }

        string SecondaryLabel { get; set; }
    }
}
