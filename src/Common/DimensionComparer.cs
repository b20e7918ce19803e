using System.Collections.Generic;

namespace Welvidor.RevitAPI.Common
{
    /// <summary>
    /// Compares two dimensional objects based on their dimensions.
    /// </summary>
    public class DimensionComparer : IComparer<IDimensional>
    {
        private readonly bool inversed;

        /// <summary>
        /// Private, so instances come only from Normal and Inversed; each access to those
        /// properties builds a new comparer.
        /// </summary>
        private DimensionComparer(bool inv = false)
        {
            inversed = inv;
        }

        /// <summary> Returns normal comparer </summary>
        public static DimensionComparer Normal => new DimensionComparer(false);

        /// <summary> Returns inverse comparer </summary>
        public static DimensionComparer Inversed => new DimensionComparer(true);

        /// <summary>
        /// Compares two dimensional objects based on their dimensions.
        /// </summary>
        /// <param name="x">The first dimensional object to compare.</param>
        /// <param name="y">The second dimensional object to compare.</param>
        /// <returns>Zero if the objects are equal, less than zero if the first object is less than the second, and greater than zero if the first object is greater than the second.</returns>
        public int Compare(IDimensional x, IDimensional y)
        {
            // A null on either side compares as equal to anything, including a non-null object.
            if (x == null)
            {
                return 0;
            }

            if (y == null)
            {
                return 0;
            }

            // Descending order swaps the operands rather than negating the result, which would
            // overflow if CompareTo returned int.MinValue.
            if (inversed)
            {
                return y.Dimensions.CompareTo(x.Dimensions);
            }

            return x.Dimensions.CompareTo(y.Dimensions);
        }
    }
}
