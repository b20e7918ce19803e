// Stand-in for part of the Revit API (solids, faces, solid creation and booleans), written from this library's calls.
// It approximates Revit's solid kernel: a solid is a set of disjoint convex polyhedra with planar faces. Arcs in
// profiles become 1 degree chords; a non-convex profile is split into triangles; each profile loop is filled (no
// holes); where the parts of one solid touch, their touching faces are listed among the solid's faces.
using System;
using System.Collections;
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

        public FaceArray Faces => new FaceArray(Parts.SelectMany(part => part));
        /// <summary>
        /// Arcs and turns are held here as flat chords 1 degree apart, so the volume of a solid
        /// made from arcs or by revolving differs a little from the one Revit gives for the true
        /// curved shape.
        /// </summary>
        public double Volume => Parts.Sum(Kernel.Volume);

        public BoundingBoxXYZ GetBoundingBox()
        {
            List<XYZ> all = Parts.SelectMany(part => part.SelectMany(f => f.Vertices)).ToList();
            var min = new XYZ(all.Min(v => v.X), all.Min(v => v.Y), all.Min(v => v.Z));
            var max = new XYZ(all.Max(v => v.X), all.Max(v => v.Y), all.Max(v => v.Z));
            XYZ center = (min + max) / 2;
            return new BoundingBoxXYZ { Min = min - center, Max = max - center, Transform = Transform.CreateTranslation(center) };
        }

        public SolidCurveIntersection IntersectWithCurve(Curve curve, SolidCurveIntersectionOptions options)
        {
            // Clip each chord of the curve against each part, as parameter ranges of the curve.
            var inside = new List<Tuple<double, double>>();
            double[] ps = curve.Params();
            for (int i = 1; i < ps.Length; i++)
            {
                XYZ p = curve.At(ps[i - 1]), q = curve.At(ps[i]);
                foreach (List<PlanarFace> part in Parts)
                {
                    double lo = 0, hi = 1;
                    foreach (PlanarFace f in part)
                    {
                        double dp = f.FaceNormal.DotProduct(p - f.Vertices[0]), dq = f.FaceNormal.DotProduct(q - f.Vertices[0]);
                        if (dq > dp) hi = Math.Min(hi, dp / (dp - dq));
                        else if (dq < dp) lo = Math.Max(lo, dp / (dp - dq));
                        else if (dp > 0) hi = -1;
                    }
                    if (hi > lo) inside.Add(Tuple.Create(ps[i - 1] + lo * (ps[i] - ps[i - 1]), ps[i - 1] + hi * (ps[i] - ps[i - 1])));
                }
            }
            var merged = new List<double[]>();
            foreach (var range in inside.OrderBy(r => r.Item1))
            {
                if (merged.Count > 0 && range.Item1 <= merged[merged.Count - 1][1] + Kernel.Eps)
                    merged[merged.Count - 1][1] = Math.Max(merged[merged.Count - 1][1], range.Item2);
                else
                    merged.Add(new[] { range.Item1, range.Item2 });
            }
            if (options.ResultType == SolidCurveIntersectionMode.CurveSegmentsOutside)
            {
                List<double> ends = merged.SelectMany(r => r).Prepend(ps[0]).Append(ps[ps.Length - 1]).ToList();
                merged = Enumerable.Range(0, ends.Count / 2).Select(k => new[] { ends[2 * k], ends[2 * k + 1] }).ToList();
            }
            return new SolidCurveIntersection(merged.Select(r => curve.Part(r[0], r[1])).Where(c => c.Length >= Curve.Tolerance));
        }

        internal override GeometryObject Transformed(Transform transform) =>
            new Solid(Parts.Select(part => Kernel.Part(part.Select(f => f.Vertices.Select(transform.OfPoint)))));
    }

    public abstract class Face
    {
        public abstract IntersectionResult Project(XYZ point);
        public abstract XYZ ComputeNormal(UV point);
    }

    public class PlanarFace : Face
    {
        internal readonly List<XYZ> Vertices;
        private readonly XYZ xVec, yVec;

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
            xVec = (vertices[1] - vertices[0]).Normalize();
            yVec = n.CrossProduct(xVec);
        }

        public XYZ FaceNormal { get; }

        public override XYZ ComputeNormal(UV point) => FaceNormal;

        public bool IsInside(UV point)
        {
            // UV here are measured from the first vertex, along the first edge and along its
            // perpendicular in the face. Revit's own origin and axes for a planar face may lie
            // elsewhere, so the same point can have other UV values there.
            XYZ q = Vertices[0] + xVec * point.U + yVec * point.V;
            return Vertices.Select((a, i) => Tuple.Create(a, Vertices[(i + 1) % Vertices.Count]))
                .All(e => (e.Item2 - e.Item1).CrossProduct(q - e.Item1).DotProduct(FaceNormal) >= -Kernel.Eps * e.Item1.DistanceTo(e.Item2));
        }

        public override IntersectionResult Project(XYZ point)
        {
            XYZ foot = point - FaceNormal * FaceNormal.DotProduct(point - Vertices[0]);
            var uv = new UV((foot - Vertices[0]).DotProduct(xVec), (foot - Vertices[0]).DotProduct(yVec));
            return IsInside(uv) ? new IntersectionResult(foot, uv) : null;
        }
    }

    public class FaceArray : IEnumerable
    {
        private readonly List<Face> faces;

        internal FaceArray(IEnumerable<Face> faces)
        {
            this.faces = faces.ToList();
        }

        public int Size => faces.Count;
        public IEnumerator GetEnumerator() => faces.GetEnumerator();
    }

    public enum SolidCurveIntersectionMode
    {
        CurveSegmentsInside,
        CurveSegmentsOutside
    }

    public class SolidCurveIntersectionOptions
    {
        public SolidCurveIntersectionMode ResultType { get; set; }
    }

    public class SolidCurveIntersection
    {
        private readonly List<Curve> segments;

        internal SolidCurveIntersection(IEnumerable<Curve> segments)
        {
            this.segments = segments.ToList();
        }

        public int SegmentCount => segments.Count;
        public Curve GetCurveSegment(int index) => segments[index];
    }

    public class SolidOptions
    {
    }

    public static class GeometryCreationUtilities
    {
        /// <summary>
        /// This stub shifts the profile by the normalized direction times the distance, so a
        /// negative distance sweeps backwards and zero gives a degenerate sweep that fails. Revit
        /// instead refuses any extrusion distance that is not greater than zero.
        /// </summary>
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            XYZ shift = extrusionDir.Normalize() * extrusionDist;
            return Kernel.Made(profileLoops.SelectMany(Kernel.ConvexPieces).Select(p => Kernel.Sweep(new[] { p, p.Select(v => v + shift).ToList() }, true)));
        }

        public static Solid CreateRevolvedGeometry(Frame coordinateFrame, IList<CurveLoop> profileLoops, double startAngle, double endAngle) =>
            CreateRevolvedGeometry(coordinateFrame, profileLoops, startAngle, endAngle, null);

        /// <summary>
        /// This stub ignores solidOptions. In Revit, these options give the new solid its material
        /// and graphics style.
        /// </summary>
        public static Solid CreateRevolvedGeometry(Frame coordinateFrame, IList<CurveLoop> profileLoops, double startAngle, double endAngle, SolidOptions solidOptions)
        {
            XYZ o = coordinateFrame.Origin, axis = coordinateFrame.BasisZ.Normalize();
            int steps = (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / (Math.PI / 180) - 1e-9);
            bool full = Math.Abs(Math.Abs(endAngle - startAngle) - 2 * Math.PI) < 1e-9;
            var parts = new List<List<PlanarFace>>();
            foreach (List<XYZ> piece in profileLoops.SelectMany(Kernel.ConvexPieces))
            {
                // A convex profile with an edge on the axis as high as itself sweeps a convex part up to half a turn
                // (or a whole turn); any other profile is swept one step per part.
                List<double> onAxis = piece.Where(v => (v - o).CrossProduct(axis).GetLength() < Kernel.Eps).Select(v => (v - o).DotProduct(axis)).ToList();
                bool whole = onAxis.Count >= 2 && onAxis.Min() <= piece.Min(v => (v - o).DotProduct(axis)) + Kernel.Eps
                    && onAxis.Max() >= piece.Max(v => (v - o).DotProduct(axis)) - Kernel.Eps;
                int per = !whole ? 1 : full ? steps : 180;
                for (int i = 0; i < steps; i += per)
                {
                    parts.Add(Kernel.Sweep(Enumerable.Range(i, Math.Min(per, steps - i) + 1).Select(k =>
                        piece.Select(Transform.CreateRotationAtPoint(axis, startAngle + (endAngle - startAngle) * k / steps, o).OfPoint).ToList()), !(full && per == steps)));
                }
            }
            return Kernel.Made(parts);
        }
    }

    /// <summary>
    /// Revit's enumeration also has a Difference operation, which this stub lacks, so its boolean
    /// method can only unite or intersect.
    /// </summary>
    public enum BooleanOperationsType
    {
        Union,
        Intersect
    }

    public static class BooleanOperationsUtils
    {
        public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType booleanType)
        {
            if (booleanType == BooleanOperationsType.Intersect)
            {
                return new Solid(solid0.Parts.SelectMany(a => solid1.Parts.Select(b => b.Aggregate(a, (rest, f) => Kernel.Clip(rest, f, 1))))
                    .Where(part => part != null));
            }
            var outside = solid1.Parts;
            foreach (List<PlanarFace> a in solid0.Parts)
            {
                outside = outside.SelectMany(b => Kernel.Outside(b, a)).ToList();
            }
            return new Solid(solid0.Parts.Concat(outside));
        }
    }

    internal static class Kernel
    {
        internal const double Eps = 1e-9;

        internal static XYZ Newell(List<XYZ> p) =>
            Enumerable.Range(1, p.Count - 2).Aggregate(XYZ.Zero, (n, i) => n + (p[i] - p[0]).CrossProduct(p[i + 1] - p[0]));

        internal static double Volume(List<PlanarFace> part)
        {
            XYZ c = part[0].Vertices[0];
            return part.Sum(f => Newell(f.Vertices).GetLength() / 2 * f.FaceNormal.DotProduct(f.Vertices[0] - c) / 3);
        }

        // A convex part from its face polygons; null when it is flat or empty.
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

        internal static Solid Made(IEnumerable<List<PlanarFace>> parts)
        {
            List<List<PlanarFace>> list = parts.Where(p => p != null).ToList();
            if (list.Count == 0)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The profile or its sweep is degenerate.");
            }
            return new Solid(list);
        }

        // The solid between successive copies of a profile, with the first and last copies as caps.
        internal static List<PlanarFace> Sweep(IEnumerable<List<XYZ>> copies, bool caps)
        {
            List<List<XYZ>> c = copies.ToList();
            int n = c[0].Count;
            var polygons = new List<IEnumerable<XYZ>>();
            for (int i = 1; i < c.Count; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    polygons.Add(new[] { c[i - 1][j], c[i - 1][(j + 1) % n], c[i][(j + 1) % n], c[i][j] });
                }
            }
            if (caps)
            {
                polygons.Add(c[0]);
                polygons.Add(c[c.Count - 1]);
            }
            return Part(polygons);
        }

        // The profile's points (arcs as 1 degree chords), as one convex polygon or, if not convex, as triangles.
        internal static IEnumerable<List<XYZ>> ConvexPieces(CurveLoop loop)
        {
            List<XYZ> rest = Clean(loop.SelectMany(c => c.Params().Skip(1).Select(c.At)));
            XYZ n = Newell(rest);
            double Turn(XYZ a, XYZ b, XYZ c) => (b - a).CrossProduct(c - b).DotProduct(n);
            if (rest.Select((b, i) => Turn(rest[(i + rest.Count - 1) % rest.Count], b, rest[(i + 1) % rest.Count])).All(t => t >= -Eps))
            {
                return new[] { rest };
            }
            var triangles = new List<List<XYZ>>();
            while (rest.Count > 3)
            {
                int ear = Enumerable.Range(0, rest.Count).First(i =>
                {
                    XYZ a = rest[(i + rest.Count - 1) % rest.Count], b = rest[i], c = rest[(i + 1) % rest.Count];
                    return Turn(a, b, c) > Eps && !rest.Any(p => p != a && p != b && p != c && Turn(a, b, p) >= -Eps && Turn(b, c, p) >= -Eps && Turn(c, a, p) >= -Eps);
                });
                triangles.Add(new List<XYZ> { rest[(ear + rest.Count - 1) % rest.Count], rest[ear], rest[(ear + 1) % rest.Count] });
                rest.RemoveAt(ear);
            }
            triangles.Add(rest);
            return triangles;
        }

        // The part of a convex part on the inner side of a face's plane (side 1) or on its outer side (side -1).
        internal static List<PlanarFace> Clip(List<PlanarFace> part, PlanarFace face, int side)
        {
            if (part == null)
            {
                return null;
            }
            double Dist(XYZ v) => side * face.FaceNormal.DotProduct(v - face.Vertices[0]);
            List<XYZ> all = part.SelectMany(f => f.Vertices).ToList();
            if (all.All(v => Dist(v) <= Eps)) return part;
            if (all.All(v => Dist(v) >= -Eps)) return null;
            var polygons = new List<IEnumerable<XYZ>>();
            var cut = new List<XYZ>();
            foreach (PlanarFace f in part)
            {
                var poly = new List<XYZ>();
                for (int i = 0; i < f.Vertices.Count; i++)
                {
                    XYZ p = f.Vertices[i], q = f.Vertices[(i + 1) % f.Vertices.Count];
                    double dp = Dist(p), dq = Dist(q);
                    if (dp <= Eps) poly.Add(p);
                    if (Math.Abs(dp) <= Eps) cut.Add(p);
                    if ((dp < -Eps && dq > Eps) || (dp > Eps && dq < -Eps))
                    {
                        XYZ x = p + (q - p) * (dp / (dp - dq));
                        poly.Add(x);
                        cut.Add(x);
                    }
                }
                polygons.Add(poly);
            }
            XYZ mid = cut.Aggregate(XYZ.Zero, (s, v) => s + v) / cut.Count;
            Plane plane = Plane.CreateByNormalAndOrigin(face.FaceNormal, mid);
            polygons.Add(cut.OrderBy(v => Math.Atan2((v - mid).DotProduct(plane.YVec), (v - mid).DotProduct(plane.XVec))));
            return Part(polygons);
        }

        // The convex pieces of part b outside convex part a.
        internal static IEnumerable<List<PlanarFace>> Outside(List<PlanarFace> b, List<PlanarFace> a)
        {
            var pieces = new List<List<PlanarFace>>();
            List<PlanarFace> rest = b;
            foreach (PlanarFace f in a)
            {
                pieces.Add(Clip(rest, f, -1));
                rest = Clip(rest, f, 1);
            }
            return pieces.Where(p => p != null);
        }
    }
}
