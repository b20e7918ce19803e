using System;
using Autodesk.Revit.DB;
using Welvidor.RevitAPI.Common;
using Welvidor.RevitAPI.Unit.ForgeSupport;
using Emulate = Welvidor.RevitAPI.Unit.ForgeEmulate;

// Uses the library on the Revit stand-in (stubs/RevitAPI).
internal static class Program
{
    private static void Main()
    {
        Console.WriteLine("Length spec:         " + FParameterType.GetId("Length").TypeId);
        Console.WriteLine("Identity data group: " + FBuiltInParameterGroup.GetId((int)BuiltInParameterGroup.PG_IDENTITY_DATA).TypeId);
        Console.WriteLine("Legacy UT_PipeSize:  " + Emulate.SpecTypeId.Get(UnitType.UT_PipeSize).TypeId);

        var duct = new DimensionData(UnitUtils.ConvertToInternalUnits(200, UnitTypeId.Millimeters),
                                     UnitUtils.ConvertToInternalUnits(100, UnitTypeId.Millimeters));
        Console.WriteLine($"Duct section:        {duct.WidthMM} x {duct.HeightMM} mm");
    }
}
