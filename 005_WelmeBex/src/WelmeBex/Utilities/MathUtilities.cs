/*
 * Scales or shifts every element of an array in place: {1, 2} scaled by 3 becomes {3, 6}, and
 * offset by 1 after that becomes {4, 7}.
 */
namespace WelmeBex.Utilities
{
    public static class MathUtilities
    {
		public static void ScaleVector( double[] vector, double scaleFactor ) {
			ArgumentCheck.IsNotNull( vector, nameof(vector) );

			for (int i = 0; i < vector.Length; ++i) {
				vector[ i ] *= scaleFactor;
			}
		}

		public static void OffsetVector( double[] vector, double offset ) {
			ArgumentCheck.IsNotNull( vector, nameof(vector) );

			for (int i = 0; i < vector.Length; ++i) {
				vector[ i ] += offset;
			}
		}
	}
}
