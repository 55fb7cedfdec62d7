/*
 * Changes a double array in place, element by element. Nothing is returned, and a null array
 * throws when its Length is read.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core.Math
{
    public static class MathUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ScaleVector(double[] vector, double scaleFactor)
        {
            for (int i = 0; i < vector.Length; i++)
            {
                vector[i] *= scaleFactor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OffsetVector(double[] vector, double offset)
        {
            for (int i = 0; i < vector.Length; i++)
            {
                vector[i] += offset;
            }
        }
    }
}
