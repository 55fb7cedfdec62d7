/*
 * Receives progress reports as a double through a single method.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public interface IProgress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateProgress(double progress);
    }
}
