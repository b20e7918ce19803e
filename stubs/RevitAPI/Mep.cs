// Stand-in for part of the Revit API (MEP: connectors, systems, system types), written from this library's calls.
namespace Autodesk.Revit.DB.Mechanical
{
    public enum DuctSystemType
    {
    }
}
