/*
 * Declares a single Scale operation taking a double, for implementing types to provide.
 */
namespace Core
{
    public interface IScalable
    {
        void Scale(double vol);
    }
}
