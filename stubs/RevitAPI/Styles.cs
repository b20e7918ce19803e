// Stand-in for part of the Revit API (colours, sub-categories, graphics styles, line patterns, curve elements),
// written from this library's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            IsValid = true;
        }

        private Color()
        {
        }

        // What an element without a colour override has.
        public static Color InvalidColorValue => new Color();

        public bool IsValid { get; }

        /// <summary>
        /// The channels are read-only in this stub, whereas Revit's Color lets each of Red, Green
        /// and Blue be set after construction.
        /// </summary>
        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }
    }

    public partial class Categories
    {
        /// <summary>
        /// This stub checks only for a duplicate name, whereas Revit also needs an open
        /// transaction, refuses a parent category that cannot take sub-categories, and rejects
        /// names with characters it forbids.
        /// </summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            if (parentCategory.SubCategories.Contains(name))
            {
                throw new Exceptions.ArgumentException("A sub-category named " + name + " exists already.");
            }
            var sub = new Category(parentCategory, name);
            parentCategory.SubCategories.Add(sub);
            return sub;
        }
    }

    public class CategoryNameMap : IEnumerable
    {
        private readonly List<Category> categories = new List<Category>();

        public int Size => categories.Count;

        public bool Contains(string name) => categories.Exists(c => c.Name == name);

        public Category get_Item(string name) => categories.FirstOrDefault(c => c.Name == name);

        internal void Add(Category category) => categories.Add(category);

        public IEnumerator GetEnumerator() => categories.GetEnumerator();
    }

    public partial class Category
    {
        private readonly Dictionary<GraphicsStyleType, GraphicsStyle> styles = new Dictionary<GraphicsStyleType, GraphicsStyle>();
        private readonly Dictionary<GraphicsStyleType, int> lineWeights = new Dictionary<GraphicsStyleType, int>();
        private readonly Dictionary<GraphicsStyleType, ElementId> linePatterns = new Dictionary<GraphicsStyleType, ElementId>();

        // A sub-category: its id is that of its projection graphics style.
        internal Category(Category parent, string name)
        {
            Document = parent.Document;
            Parent = parent;
            Name = name;
            Id = GetGraphicsStyle(GraphicsStyleType.Projection).Id;
        }

        public Category Parent { get; }

        public CategoryNameMap SubCategories { get; } = new CategoryNameMap();

        public Color LineColor { get; set; } = new Color(0, 0, 0);

        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType)
        {
            if (!styles.TryGetValue(graphicsStyleType, out GraphicsStyle style) || !style.IsValidObject)
            {
                styles[graphicsStyleType] = style = new GraphicsStyle(Document, this, graphicsStyleType);
            }
            return style;
        }

        public int? GetLineWeight(GraphicsStyleType graphicsStyleType) => lineWeights.TryGetValue(graphicsStyleType, out int w) ? w : (int?)null;

        public void SetLineWeight(int lineWeight, GraphicsStyleType graphicsStyleType)
        {
            if (lineWeight < 1 || lineWeight > 16)
            {
                throw new Exceptions.ArgumentOutOfRangeException("lineWeight must be from 1 to 16.");
            }
            lineWeights[graphicsStyleType] = lineWeight;
        }

        public ElementId GetLinePatternId(GraphicsStyleType graphicsStyleType)
            => linePatterns.TryGetValue(graphicsStyleType, out ElementId id) ? id : ElementId.InvalidElementId;

        public void SetLinePatternId(ElementId linePatternId, GraphicsStyleType graphicsStyleType) => linePatterns[graphicsStyleType] = linePatternId;
    }

    public class OverrideGraphicSettings
    {
        public Color ProjectionLineColor { get; private set; } = Color.InvalidColorValue;

        public OverrideGraphicSettings SetProjectionLineColor(Color color)
        {
            ProjectionLineColor = color;
            return this;
        }

        internal OverrideGraphicSettings Copy() => new OverrideGraphicSettings { ProjectionLineColor = ProjectionLineColor };
    }

    public partial class View
    {
        private readonly Dictionary<ElementId, OverrideGraphicSettings> overrides = new Dictionary<ElementId, OverrideGraphicSettings>();

        public OverrideGraphicSettings GetElementOverrides(ElementId elementId)
            => overrides.TryGetValue(elementId, out OverrideGraphicSettings o) ? o.Copy() : new OverrideGraphicSettings();

        /// <summary>
        /// Revit also needs an open transaction to set overrides, but this stub does not check for
        /// one.
        /// </summary>
        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings)
        {
            if (!AreGraphicsOverridesAllowed())
            {
                throw new Exceptions.InvalidOperationException("The view does not allow graphic overrides.");
            }
            overrides[elementId] = overrideGraphicSettings.Copy();
        }

        // Templates and browser or internal views take no overrides.
        public bool AreGraphicsOverridesAllowed()
            => !IsTemplate && ViewType != ViewType.ProjectBrowser && ViewType != ViewType.SystemBrowser && ViewType != ViewType.Internal;
    }

    public enum LinePatternSegmentType
    {
        Dash = 0,
        Space = 1,
        Dot = 2,
    }

    public class LinePatternSegment
    {
        public LinePatternSegment(LinePatternSegmentType type, double length)
        {
            Type = type;
            Length = length;
        }

        public LinePatternSegmentType Type { get; }

        public double Length { get; }
    }

    public class LinePattern
    {
        private List<LinePatternSegment> segments = new List<LinePatternSegment>();

        public LinePattern(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IList<LinePatternSegment> GetSegments() => segments.ToList();

        public void SetSegments(IList<LinePatternSegment> segments) => this.segments = segments.ToList();
    }

    public partial class LinePatternElement : Element
    {
        // The built-in solid pattern has an id but no element.
        private static readonly ElementId SolidPatternId = new ElementId(-3000010);
        private readonly LinePattern pattern;

        private LinePatternElement(Document document, LinePattern pattern) : base(document)
        {
            this.pattern = pattern;
            Name = pattern.Name;
        }

        public LinePattern GetLinePattern() => pattern;

        /// <summary>
        /// Unlike Revit, this stub does not need an open transaction to create the element; it
        /// checks only the name.
        /// </summary>
        public static LinePatternElement Create(Document document, LinePattern linePattern)
        {
            if (GetLinePatternElementByName(document, linePattern.Name) != null)
            {
                throw new Exceptions.ArgumentException("A line pattern named " + linePattern.Name + " exists already.");
            }
            return new LinePatternElement(document, linePattern);
        }

        public static LinePatternElement GetLinePatternElementByName(Document document, string name)
            => new FilteredElementCollector(document).OfClass(typeof(LinePatternElement)).FirstOrDefault(e => e.Name == name) as LinePatternElement;

        public static ElementId GetSolidPatternId() => SolidPatternId;
    }

    public partial class CurveElement : Element
    {
        protected CurveElement(Document document, Curve curve) : base(document)
        {
            GeometryCurve = curve;
            Location = new LocationCurve(curve);
        }

        public Curve GeometryCurve { get; }

        // The element's graphics style.
        public Element LineStyle { get; set; }
    }

    public partial class DetailCurve : CurveElement
    {
        internal DetailCurve(View view, Curve curve) : base(view.Document, curve)
        {
            OwnerViewId = view.Id;
            Category = CategoryOf(BuiltInCategory.OST_Lines);
        }
    }
}
