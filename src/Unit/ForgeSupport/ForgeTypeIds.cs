/*
 * Holds the shared ForgeTypeId instance used as the invalid group sentinel.
 */
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit.ForgeSupport {
  public static class ForgeTypeIds {
    // ForgeTypeId-based INVALID_VALUE
    public static readonly ForgeTypeId INVALID_VALUE = new ForgeTypeId();
  }
}
