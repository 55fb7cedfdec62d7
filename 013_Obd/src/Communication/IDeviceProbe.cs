/*
 * Contracts for a probe that reports activity, level and status and judges single bytes, and for a
 * source of raw byte arrays.
 */
namespace Communication
{
    internal interface IDeviceProbe
    {
        bool IsActive
        {
            get;
        }

        int Level
        {
            get;
        }

        string Status
        {
            get;
        }

        bool Accepts(byte value);
    }
}
namespace Communication
{
    internal interface IRawDataSource
    {
        byte[] ReadBytes();
    }
}
