/*
 * Two options, numbered 0 and 1, with Option0 the default value.
 */
namespace Adapters
{
    public enum ToggleOption
    {
        Option0 = 0,
        Option1 = 1,
    }
}
