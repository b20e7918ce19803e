// Stand-in for part of the Revit API (element collectors and element filters), written from this library's calls.
// A collector walks the document's elements in id order; each filter really tests each element, and
// successive filters AND together.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document document;
        private readonly List<Func<Element, bool>> tests = new List<Func<Element, bool>>();

        public FilteredElementCollector(Document document)
        {
            this.document = document ?? throw new Exceptions.ArgumentNullException("document is null.");
        }

        // The non-type elements visible in the view.
        public FilteredElementCollector(Document document, ElementId viewId) : this(document)
        {
            View view = document.GetElement(viewId) as View;
            if (view == null)
            {
                throw new Exceptions.ArgumentException("viewId is not a view of the document.");
            }
            // The view test looks only at element kind, owner view and elements hidden one by one;
            // Revit's view collector also leaves out elements hidden by category, by filters or by
            // the view's crop and range.
            tests.Add(view.Shows);
        }

        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds) : this(document)
        {
            if (elementIds == null || elementIds.Count == 0)
            {
                throw new Exceptions.ArgumentException("elementIds is empty.");
            }
            var ids = new HashSet<ElementId>(elementIds);
            tests.Add(e => ids.Contains(e.Id));
        }

        public FilteredElementCollector OfClass(Type type) => WherePasses(new ElementClassFilter(type));

        public FilteredElementCollector OfCategory(BuiltInCategory category) => WherePasses(new ElementCategoryFilter(category));

        public FilteredElementCollector WhereElementIsElementType() => WherePasses(new ElementIsElementTypeFilter());

        public FilteredElementCollector WhereElementIsNotElementType() => WherePasses(new ElementIsElementTypeFilter(true));

        public FilteredElementCollector WhereElementIsViewIndependent() => WherePasses(new ElementOwnerViewFilter(ElementId.InvalidElementId));

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            tests.Add(filter.PassesFilter);
            return this;
        }

        public IList<Element> ToElements() => this.ToList();

        public ICollection<ElementId> ToElementIds() => this.Select(e => e.Id).ToList();

        public Element FirstElement() => this.FirstOrDefault();

        /// <summary>
        /// With no filter applied every element passes, since All is true on an empty list; Revit
        /// throws an InvalidOperationException when a collector with no filter is read.
        /// </summary>
        public IEnumerator<Element> GetEnumerator()
        {
            return document.AllElements.Where(e => tests.All(t => t(e))).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class ElementFilter
    {
        protected ElementFilter(bool inverted)
        {
            Inverted = inverted;
        }

        public bool Inverted { get; }

        public bool PassesFilter(Element element) => Passes(element) != Inverted;

        protected abstract bool Passes(Element element);
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type type;

        public ElementClassFilter(Type type, bool inverted = false) : base(inverted)
        {
            this.type = type;
        }

        protected override bool Passes(Element element) => type.IsInstanceOfType(element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly ElementId categoryId;

        public ElementCategoryFilter(BuiltInCategory category, bool inverted = false) : this(new ElementId(category), inverted) { }

        public ElementCategoryFilter(ElementId categoryId, bool inverted = false) : base(inverted)
        {
            this.categoryId = categoryId;
        }

        protected override bool Passes(Element element) => element.Category?.Id == categoryId;
    }

    public class ElementMulticategoryFilter : ElementFilter
    {
        private readonly HashSet<ElementId> categoryIds;

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted = false) : base(inverted)
        {
            categoryIds = new HashSet<ElementId>(categories.Select(c => new ElementId(c)));
        }

        protected override bool Passes(Element element) => element.Category != null && categoryIds.Contains(element.Category.Id);
    }

    public class ElementIsElementTypeFilter : ElementFilter
    {
        public ElementIsElementTypeFilter(bool inverted = false) : base(inverted) { }

        protected override bool Passes(Element element) => element is ElementType;
    }

    public class ElementOwnerViewFilter : ElementFilter
    {
        private readonly ElementId viewId;

        public ElementOwnerViewFilter(ElementId viewId, bool inverted = false) : base(inverted)
        {
            this.viewId = viewId;
        }

        protected override bool Passes(Element element) => element.OwnerViewId == viewId;
    }

    public class ElementWorksetFilter : ElementFilter
    {
        private readonly WorksetId worksetId;

        public ElementWorksetFilter(WorksetId worksetId, bool inverted = false) : base(inverted)
        {
            this.worksetId = worksetId;
        }

        protected override bool Passes(Element element) => element.WorksetId == worksetId;
    }

    public class FamilySymbolFilter : ElementFilter
    {
        private readonly ElementId familyId;

        public FamilySymbolFilter(ElementId familyId) : base(false)
        {
            this.familyId = familyId;
        }

        protected override bool Passes(Element element) => (element as FamilySymbol)?.Family.Id == familyId;
    }

    public class FamilyInstanceFilter : ElementFilter
    {
        private readonly ElementId symbolId;

        public FamilyInstanceFilter(Document document, ElementId familySymbolId) : base(false)
        {
            // The document argument is ignored and the id is not checked; Revit's constructor
            // requires the id of a family symbol in that document.
            symbolId = familySymbolId;
        }

        protected override bool Passes(Element element) => (element as FamilyInstance)?.Symbol.Id == symbolId;
    }

    public class BoundingBoxIntersectsFilter : ElementFilter
    {
        private readonly Outline outline;
        private readonly double tolerance;

        public BoundingBoxIntersectsFilter(Outline outline, double tolerance = 0, bool inverted = false) : base(inverted)
        {
            this.outline = outline;
            this.tolerance = tolerance;
        }

        public BoundingBoxIntersectsFilter(Outline outline, bool inverted) : this(outline, 0, inverted) { }

        protected override bool Passes(Element element)
        {
            BoundingBoxXYZ box = element is ElementType || element is View ? null : element.get_BoundingBox(null);
            return box != null && BoxMath.Overlap(box.Min, box.Max, outline.MinimumPoint, outline.MaximumPoint, tolerance);
        }
    }

    public class BoundingBoxContainsPointFilter : ElementFilter
    {
        private readonly XYZ point;
        private readonly double tolerance;

        public BoundingBoxContainsPointFilter(XYZ point, double tolerance = 0, bool inverted = false) : base(inverted)
        {
            this.point = point;
            this.tolerance = tolerance;
        }

        protected override bool Passes(Element element)
        {
            BoundingBoxXYZ box = element is ElementType || element is View ? null : element.get_BoundingBox(null);
            return box != null && BoxMath.Overlap(box.Min, box.Max, point, point, tolerance);
        }
    }

    public class ElementIntersectsSolidFilter : ElementFilter
    {
        private readonly Solid solid;

        public ElementIntersectsSolidFilter(Solid solid, bool inverted = false) : base(inverted)
        {
            this.solid = solid;
        }

        // The element's solids share volume with the solid.
        protected override bool Passes(Element element)
        {
            return !(element is ElementType) && element.GetSolids().Any(s =>
                BooleanOperationsUtils.ExecuteBooleanOperation(s, solid, BooleanOperationsType.Intersect).Volume > 1e-9);
        }
    }

    public abstract class FilterRule
    {
        internal abstract bool Passes(Element element);
    }

    public class FilterElementIdRule : FilterRule
    {
        private readonly ElementId parameterId;
        private readonly ElementId value;

        internal FilterElementIdRule(ElementId parameterId, ElementId value)
        {
            this.parameterId = parameterId;
            this.value = value;
        }

        internal override bool Passes(Element element)
        {
            // The parameter id is cast to a BuiltInParameter, so only built-in parameters are
            // matched; Revit's rules also work with shared and project parameter ids.
            Parameter p = element.get_Parameter((BuiltInParameter)parameterId.IntegerValue);
            return p != null && p.StorageType == StorageType.ElementId && p.AsElementId() == value;
        }
    }

    public static class ParameterFilterRuleFactory
    {
        public static FilterRule CreateEqualsRule(ElementId parameter, ElementId value) => new FilterElementIdRule(parameter, value);
    }

    public class ElementParameterFilter : ElementFilter
    {
        private readonly FilterRule rule;

        public ElementParameterFilter(FilterRule rule, bool inverted = false) : base(inverted)
        {
            this.rule = rule;
        }

        protected override bool Passes(Element element) => rule.Passes(element);
    }

    public class LogicalAndFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }

        public LogicalAndFilter(IList<ElementFilter> filters) : base(false)
        {
            this.filters = filters.ToList();
        }

        protected override bool Passes(Element element) => filters.All(f => f.PassesFilter(element));
    }

    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }

        public LogicalOrFilter(IList<ElementFilter> filters) : base(false)
        {
            this.filters = filters.ToList();
        }

        protected override bool Passes(Element element) => filters.Any(f => f.PassesFilter(element));
    }

    public class ExtensibleStorageFilter : ElementFilter
    {
        private readonly Guid schemaGuid;

        public ExtensibleStorageFilter(Guid schemaGuid) : base(false)
        {
            this.schemaGuid = schemaGuid;
        }

        protected override bool Passes(Element element) => element.GetEntitySchemaGuids().Contains(schemaGuid);
    }

    // Axis-aligned box overlap, as the bounding box filters test it.
    internal static class BoxMath
    {
        internal static bool Overlap(XYZ min1, XYZ max1, XYZ min2, XYZ max2, double tolerance)
        {
            return min1.X <= max2.X + tolerance && min2.X <= max1.X + tolerance
                && min1.Y <= max2.Y + tolerance && min2.Y <= max1.Y + tolerance
                && min1.Z <= max2.Z + tolerance && min2.Z <= max1.Z + tolerance;
        }
    }
}

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Schema
    {
        /// <summary>
        /// Revit's Schema has no public constructor; schemas there are built with SchemaBuilder.
        /// </summary>
        public Schema(Guid guid, string name)
        {
            GUID = guid;
            SchemaName = name;
        }

        public Guid GUID { get; }

        public string SchemaName { get; }
    }

    public class Entity
    {
        public Entity(Schema schema)
        {
            Schema = schema;
        }

        public Schema Schema { get; }
    }
}
