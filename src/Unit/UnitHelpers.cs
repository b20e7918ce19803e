/*
 * Tests whether a spec is measurable, treating a null spec as not.
 */
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit
{
  public static class UnitHelpers
  {
    public static bool IsValidSpec(ForgeTypeId spec)
    {
      return spec != null ? UnitUtils.IsMeasurableSpec(spec) : false;
    }
  }
}
