// Stand-in for part of the Revit API (project location and base points, tags, image types, model curves and
// mass forms, shared and hidden parameters, string parameter filters), written from this library's calls.
// A project location keeps where the internal origin lies in shared coordinates and the angle to true north;
// a mass form is the solid its closed profile of model curves sweeps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    public class ProjectPosition
    {
        public ProjectPosition(double eastWest, double northSouth, double elevation, double angle)
        {
            EastWest = eastWest;
            NorthSouth = northSouth;
            Elevation = elevation;
            Angle = angle;
        }

        public double EastWest { get; set; }

        public double NorthSouth { get; set; }

        public double Elevation { get; set; }

        public double Angle { get; set; }
    }

    public partial class ProjectLocation : Element
    {
        private readonly ProjectPosition origin;

        // Placed with the internal origin at the given shared position.
        public ProjectLocation(Document document, string name, ProjectPosition origin) : base(document)
        {
            Name = name;
            this.origin = origin;
        }

        // Internal to shared coordinates: turned by -Angle about Z, then moved to the origin's position.
        public Transform GetTransform()
        {
            Transform t = Transform.CreateRotation(XYZ.BasisZ, -origin.Angle);
            t.Origin = new XYZ(origin.EastWest, origin.NorthSouth, origin.Elevation);
            return t;
        }

        public ProjectPosition GetProjectPosition(XYZ point)
        {
            XYZ p = GetTransform().OfPoint(point);
            return new ProjectPosition(p.X, p.Y, p.Z, origin.Angle);
        }
    }

    public partial class Document
    {
        public ProjectLocation ActiveProjectLocation { get; set; }
    }

    // The project base point, or the survey point when shared.
    public partial class BasePoint : Element
    {
        public BasePoint(Document document, XYZ position, bool isShared) : base(document)
        {
            Category = CategoryOf(isShared ? BuiltInCategory.OST_SharedBasePoint : BuiltInCategory.OST_ProjectBasePoint);
            Location = new LocationPoint(position);
        }
    }

    // A tag of elements in a view; leader elbows and ends are kept per tagged element.
    public partial class IndependentTag : Element
    {
        private readonly List<ElementId> tagged;
        private readonly Dictionary<ElementId, XYZ> elbows = new Dictionary<ElementId, XYZ>();
        private readonly Dictionary<ElementId, XYZ> ends = new Dictionary<ElementId, XYZ>();

        public IndependentTag(View view, IList<ElementId> taggedIds) : base(view.Document)
        {
            OwnerViewId = view.Id;
            tagged = taggedIds.ToList();
        }

        public ICollection<ElementId> GetTaggedLocalElementIds() => tagged.ToList();

        public bool HasLeaderElbow(Reference referenceTagged) => elbows.ContainsKey(Tagged(referenceTagged));

        public XYZ GetLeaderElbow(Reference referenceTagged) => elbows.TryGetValue(Tagged(referenceTagged), out XYZ p) ? p : null;

        public void SetLeaderElbow(Reference referenceTagged, XYZ elbowPosition) => elbows[Tagged(referenceTagged)] = elbowPosition;

        public XYZ GetLeaderEnd(Reference referenceTagged) => ends.TryGetValue(Tagged(referenceTagged), out XYZ p) ? p : null;

        public void SetLeaderEnd(Reference referenceTagged, XYZ pntEnd) => ends[Tagged(referenceTagged)] = pntEnd;

        private ElementId Tagged(Reference reference)
        {
            if (!tagged.Contains(reference.ElementId))
            {
                throw new Exceptions.ArgumentException("The reference is not tagged by this tag.");
            }
            return reference.ElementId;
        }
    }

    public enum ImageTypeSource
    {
        Import = 0,
    }

    public class ImageTypeOptions
    {
        public ImageTypeOptions(string path, bool useRelativePath, ImageTypeSource sourceType)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public partial class ImageType : ElementType
    {
        private static readonly byte[][] Signatures = { new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new byte[] { 0xFF, 0xD8, 0xFF }, new byte[] { 0x42, 0x4D } };

        private ImageType(Document document, string path) : base(document, System.IO.Path.GetFileName(path))
        {
            Path = path;
        }

        public string Path { get; }

        // Reads the file: a missing or unreadable one, or one that is not a PNG, JPEG or BMP image, is refused.
        public static ImageType Create(Document document, ImageTypeOptions options)
        {
            byte[] bytes;
            try
            {
                bytes = File.ReadAllBytes(options.Path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.ArgumentException)
            {
                throw new Exceptions.ArgumentException("The image file cannot be read: " + e.Message);
            }
            if (!Signatures.Any(s => bytes.Length > s.Length && s.SequenceEqual(bytes.Take(s.Length))))
            {
                throw new Exceptions.ArgumentException("The file is not an image.");
            }
            return new ImageType(document, options.Path);
        }
    }

    public partial class LocationCurve
    {
        // Turns the curve about the axis.
        public bool Rotate(Line axis, double angle)
        {
            Curve = Curve.CreateTransformed(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));
            return true;
        }
    }

    public partial class Curve
    {
        // The element a model curve's geometry comes from; null for a free curve.
        public Reference Reference { get; internal set; }
    }

    public class ReferenceArray
    {
        internal List<Reference> Items { get; } = new List<Reference>();

        public void Append(Reference reference) => Items.Add(reference);

        public void Clear() => Items.Clear();
    }

    public partial class ModelCurve : CurveElement
    {
        internal ModelCurve(Document document, Curve curve) : base(document, curve.CreateTransformed(Transform.Identity))
        {
            GeometryCurve.Reference = new Reference(this);
        }
    }

    public partial class Form : Element
    {
        internal Form(Document document, Solid solid, int profileCount) : base(document)
        {
            if (solid != null)
            {
                SetShape(new GeometryObject[] { solid });
            }
            ProfileCount = profileCount;
        }

        public int ProfileCount { get; }
    }

    public partial class InternalDefinition
    {
        public bool Visible { get; set; } = true;
    }

    public partial class Parameter
    {
        private readonly Guid? guid;

        public bool IsShared => guid.HasValue;

        public Guid GUID => guid ?? throw new Exceptions.InvalidOperationException("The parameter is not shared.");
    }

    public class ParameterValueProvider
    {
        public ParameterValueProvider(ElementId parameter)
        {
            Parameter = parameter;
        }

        internal ElementId Parameter { get; }
    }

    public abstract class FilterStringRuleEvaluator
    {
        internal abstract bool Evaluate(string value, string ruleString);
    }

    public class FilterStringEquals : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleString) => string.Equals(value, ruleString);
    }

    // Passes elements whose string parameter compares to the rule string as the evaluator says.
    public class FilterStringRule : FilterRule
    {
        private readonly ParameterValueProvider valueProvider;
        private readonly FilterStringRuleEvaluator evaluator;
        private readonly string ruleString;

        public FilterStringRule(ParameterValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString)
        {
            this.valueProvider = valueProvider;
            this.evaluator = evaluator;
            this.ruleString = ruleString;
        }

        internal override bool Passes(Element element)
        {
            Parameter p = element.get_Parameter((BuiltInParameter)valueProvider.Parameter.IntegerValue);
            return p != null && p.StorageType == StorageType.String && evaluator.Evaluate(p.AsString(), ruleString);
        }
    }
}

namespace Autodesk.Revit.Creation
{
    public partial class FamilyItemFactory
    {
        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane) => new ModelCurve(Document, geometryCurve);

        // An extrusion of a closed profile of model curves (at their locations now) along the direction, as long as
        // the direction; solid or a surface. It has two profiles, bottom and top.
        public Form NewExtrusionForm(bool isSolid, ReferenceArray profile, XYZ direction)
        {
            List<Curve> curves = profile.Items.Select(r => (Document.GetElement(r.ElementId)?.Location as LocationCurve)?.Curve).ToList();
            if (curves.Count == 0 || curves.Contains(null) || curves[0].GetEndPoint(0).DistanceTo(curves[curves.Count - 1].GetEndPoint(1)) > Curve.Tolerance)
            {
                throw new Exceptions.ArgumentException("The profile is not a closed loop of model curves.");
            }
            CurveLoop loop = CurveLoop.Create(curves);
            return new Form(Document, isSolid ? GeometryCreationUtilities.CreateExtrusionGeometry(new[] { loop }, direction, direction.GetLength()) : null, 2);
        }
    }
}
