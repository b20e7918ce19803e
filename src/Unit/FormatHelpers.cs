/*
 * Static wrappers that read unit and symbol identifiers from FormatOptions, fetch a spec's
 * FormatOptions from Units, and replace a symbol identifier with one built from an empty string.
 */
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit
{
  public class FormatHelpers
  {
    public static ForgeTypeId GetUnitTypeId(FormatOptions fo)
    {
      return fo.GetUnitTypeId();
    }
    public static ForgeTypeId GetSymbolTypeId(FormatOptions fo)
    {
      return fo.GetSymbolTypeId();
    }
    public static FormatOptions GetFormatOptions(Units units, ForgeTypeId spec)
    {
      return units.GetFormatOptions(spec);
    }
    /// <summary>
    /// Changes the passed FormatOptions in place and returns nothing.
    /// </summary>
    public static void RemoveUnitSymbol(FormatOptions fops)
    {
      fops.SetSymbolTypeId(new ForgeTypeId(string.Empty));
    }
  }
}
