/*
 * Static wrappers returning a parameter's unit identifier and a definition's data type as
 * ForgeTypeId values.
 */
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit
{
  using Parameter = Autodesk.Revit.DB.Parameter;
  public class ParameterHelpers
  {
    public static ForgeTypeId GetUnitTypeId(Parameter p)
    {
      return p.GetUnitTypeId();
    }
    public static ForgeTypeId GetSpecTypeId(Definition d)
    {
      return d.GetDataType();
    }
  }
}
