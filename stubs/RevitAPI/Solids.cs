// Stand-in for part of the Revit API (solids and faces), written from this library's calls.
// It approximates Revit's solid kernel: a solid is a set of disjoint convex polyhedra with planar faces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Solid : GeometryObject
    {
        internal readonly List<List<PlanarFace>> Parts;

        internal Solid(IEnumerable<List<PlanarFace>> parts)
        {
            Parts = parts.ToList();
        }

        internal override GeometryObject Transformed(Transform transform) =>
            new Solid(Parts.Select(part => Kernel.Part(part.Select(f => f.Vertices.Select(transform.OfPoint)))));
    }

    public abstract class Face
    {
    }

    public class PlanarFace : Face
    {
        internal readonly List<XYZ> Vertices;

        internal PlanarFace(List<XYZ> vertices, XYZ inside)
        {
            XYZ n = Kernel.Newell(vertices).Normalize();
            if (n.DotProduct(vertices[0] - inside) < 0)
            {
                vertices.Reverse();
                n = -n;
            }
            Vertices = vertices;
            FaceNormal = n;
        }

        public XYZ FaceNormal { get; }
    }

    internal static class Kernel
    {
        internal const double Eps = 1e-9;

        internal static XYZ Newell(List<XYZ> p) =>
            Enumerable.Range(1, p.Count - 2).Aggregate(XYZ.Zero, (n, i) => n + (p[i] - p[0]).CrossProduct(p[i + 1] - p[0]));

        // A convex part from its face polygons; null when it has no volume.
        internal static List<PlanarFace> Part(IEnumerable<IEnumerable<XYZ>> polygons)
        {
            var polys = polygons.Select(Clean).Where(p => p.Count >= 3 && Newell(p).GetLength() > 1e-9 * Math.Pow(p.Max(v => v.DistanceTo(p[0])), 2)).ToList();
            if (polys.Count < 4)
            {
                return null;
            }
            List<XYZ> all = polys.SelectMany(p => p).ToList();
            XYZ inside = all.Aggregate(XYZ.Zero, (s, v) => s + v) / all.Count;
            return polys.Select(p => new PlanarFace(p, inside)).ToList();
        }

        internal static List<XYZ> Clean(IEnumerable<XYZ> points)
        {
            var result = new List<XYZ>();
            foreach (XYZ p in points)
            {
                if (result.Count == 0 || result[result.Count - 1].DistanceTo(p) > Eps) result.Add(p);
            }
            while (result.Count > 1 && result[0].DistanceTo(result[result.Count - 1]) <= Eps)
            {
                result.RemoveAt(result.Count - 1);
            }
            return result;
        }
    }
}
