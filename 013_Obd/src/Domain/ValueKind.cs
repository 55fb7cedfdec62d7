/*
 * Six stages numbered 0 to 5, with Stage0 the default value.
 */
namespace Domain
{
    public enum ValueKind
    {
        Stage0 = 0,
        Stage1 = 1,
        Stage2 = 2,
        Stage3 = 3,
        Stage4 = 4,
        Stage5 = 5,
    }
}
