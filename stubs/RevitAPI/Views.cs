// Stand-in for part of the Revit API (a view's origin, sketch plane and the parameters its template leaves
// uncontrolled; duplicating an element type), written from this library's calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class View
    {
        private List<ElementId> nonControlledTemplateParameterIds = new List<ElementId>();

        public XYZ Origin { get; set; } = XYZ.Zero;

        public SketchPlane SketchPlane { get; set; }

        // On a template: the parameters it leaves to the views that use it.
        public ICollection<ElementId> GetNonControlledTemplateParameterIds() => nonControlledTemplateParameterIds.ToList();

        public void SetNonControlledTemplateParameterIds(ICollection<ElementId> newSet) => nonControlledTemplateParameterIds = newSet.ToList();
    }

    public partial class ElementType
    {
        // A new type of the same kind under another name, with the category and parameter values of this one.
        public ElementType Duplicate(string name)
        {
            ElementType copy = NewOfKind(name);
            copy.Category = Category;
            foreach (Parameter p in Parameters)
            {
                p.CopyTo(copy);
            }
            return copy;
        }

        // The kinds the library duplicates: dimension types, and plain types (arrow types).
        protected virtual ElementType NewOfKind(string name) => new ElementType(Document, name);
    }

    public partial class DimensionType
    {
        protected override ElementType NewOfKind(string name) => new DimensionType(Document, name, StyleType);
    }

    public partial class Parameter
    {
        internal void CopyTo(Element element)
        {
            var copy = new Parameter(element, Definition, StorageType) { IsReadOnly = IsReadOnly };
            copy.value = value;
        }
    }
}
