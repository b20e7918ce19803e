using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Common
{
    /// <summary>
    /// Comparer for sorting levels by elevation.
    /// </summary>
    public class ElevationComparer : IComparer<Level>
    {
        public ElevationComparer()
        {

        }
        #region IComparer<Level> -----------------------------------------------

        /// <summary>
        /// Comparer for levels by elevation property.
        /// </summary>
        public int Compare(Level o1, Level o2)
        {
            // A null on either side compares equal to anything, so nulls are not pushed to either
            // end.
            if (o1 == null || o2 == null)
                return 0;

            var value = o1.Elevation - o2.Elevation;
            // Only the sign of the difference matters, and with no tolerance only exactly equal
            // elevations return 0.
            if (value < 0)
                return -1;
            else if (value > 0)
                return 1;

            return 0;
        }
        #endregion
    }
}
