/*
 * Prints a few type ids from the library's lookups and a 200 by 100 mm duct section given to
 * DimensionData in internal units. Then it builds a document with two levels and a two-by-two
 * grid, lists the levels by elevation and prints the grid pair the library picks near a point.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Welvidor.RevitAPI.Common;
using Welvidor.RevitAPI.Element;
using Welvidor.RevitAPI.Geometry;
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

        var doc = new Document();
        // Levels are made highest first, so their id order runs opposite to their elevation order.
        new Level(doc, "Level 2", 12);
        new Level(doc, "Level 1", 0);
        foreach (double at in new[] { 0.0, 20.0 })
        {
            new Grid(doc, Line.CreateBound(new XYZ(at, -5, 0), new XYZ(at, 25, 0))) { Name = at == 0 ? "A" : "B" };
            new Grid(doc, Line.CreateBound(new XYZ(-5, at, 0), new XYZ(25, at, 0))) { Name = at == 0 ? "1" : "2" };
        }
        foreach (Level level in doc.Elements<Level>().OrderBy(l => l, new ElevationComparer()))
        {
            Console.WriteLine($"Level:               {level.Name} at {level.Elevation} ft");
        }
        // The point lies 2 ft from grid B (x = 20) and 3 ft from grid 1 (y = 0).
        var nearest = GridUtils.NearestGridsIntersections(doc, new XYZ(18, 3, 0));
        Console.WriteLine($"Nearest grids:       {nearest.Item1.Name}/{nearest.Item2.Name}");
    }
}
