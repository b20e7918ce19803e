/*
 * Orders ForgeTypeId values by ordinal comparison of their TypeId strings, with null sorting
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit
{
  public class ForgeTypeIdComparer : IComparer, IComparer<ForgeTypeId>
  {
    public int Compare(object x, object y)
    {
      // Arguments that are not ForgeTypeId become null here and sort as null.
      return Compare(x as ForgeTypeId, y as ForgeTypeId);
    }
    public int Compare(ForgeTypeId x, ForgeTypeId y)
    {
      if ((x == null) && (y == null)) { return 0; }
      if ((x == null)) { return -1; }
      if ((y == null)) { return 1; }
      if (ReferenceEquals(x, y)) { return 0; }
      return string.CompareOrdinal(x.TypeId, y.TypeId);
    }
  }
}
