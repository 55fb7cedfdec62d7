/*
 * Nine placeholder options, numbered 0 through 8 in declaration order.
 */
namespace Adapters
{
    public enum SelectorMode
    {
        Option0 = 0,
        Option1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,
        Option8
    }
}
