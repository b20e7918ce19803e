/*
 * Exposes a family size table column's spec identifier through a static wrapper.
 */
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit
{
  public static class FamilySizeTableHelpers
  {
    public static ForgeTypeId GetSpecTypeId(FamilySizeTableColumn fstc)
    {
      return fstc.GetSpecTypeId();
    }
  }
}
