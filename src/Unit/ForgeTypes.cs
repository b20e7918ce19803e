/*
 * Builds a ForgeTypeId from an identifier string, rejecting null or empty input with
 * ArgumentException.
 */
using System;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit
{
  public static class ForgeTypes
  {
    public static ForgeTypeId Get(string typeId)
    {
      if(string.IsNullOrEmpty(typeId)) { throw new ArgumentException("typeId is null or invalid"); }
      return new ForgeTypeId(typeId);
    }
  }
}
