/*
 * Four internal steps numbered 0 to 3, with Step0 the default value.
 */
namespace Entities
{
    internal enum ScanStep
    {
        Step0 = 0,
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
    }
}
