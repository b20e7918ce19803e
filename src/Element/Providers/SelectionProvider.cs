using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Welvidor.RevitAPI.Common;
using System.Collections.Generic;
using DB = Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Element.Providers
{
    /// <summary>
    /// Returns all elements related to a selection.
    /// This includes the selected elements as well as elements
    /// that depend on them, e.g. all views for a selected view.
    /// </summary>
    public class SelectionProvider : FilteredElementProvider
    {
        /// <summary>
        /// Uses the parameterless base constructor, so no sub-provider is set and only the
        /// selection feeds Elements.
        /// </summary>
        public SelectionProvider(UIDocument uiDocument)
        {
            UiDocument = uiDocument;
        }

        public UIDocument UiDocument { get; private set; }

        public override IEnumerable<DB.Element> Elements
        {
            get
            {
                // The selection is read again each time Elements is accessed. ElementFilter is
                // then applied to it.
                List<DB.Element> elements = UiDocument.Selection.SelectionElements(UiDocument.Document);
                return FilterElements(elements);
            }
        }
    }
}
