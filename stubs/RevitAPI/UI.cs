// Stand-in for part of the Revit API (Autodesk.Revit.UI: documents and views open in the user interface),
// written from this library's calls. UI-only state is held and set by the caller: a UIView made for a view
// opens it in its document's UI, with the window rectangle and zoom corners the caller gives. The selection
// belongs to the document, so every UIDocument of one document shares it.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        internal List<UI.UIView> OpenUIViews { get; } = new List<UI.UIView>();

        internal UI.Selection.Selection Selection { get; } = new UI.Selection.Selection();
    }
}

namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Selection.Selection Selection => Document.Selection;

        public IList<UIView> GetOpenUIViews() => Document.OpenUIViews.ToList();
    }

    public partial class UIView
    {
        private readonly Document document;
        private readonly Rectangle windowRectangle;
        private XYZ corner1, corner2;

        public UIView(View view, Rectangle windowRectangle, XYZ zoomCorner1, XYZ zoomCorner2)
        {
            document = view.Document;
            ViewId = view.Id;
            this.windowRectangle = windowRectangle;
            ZoomAndCenterRectangle(zoomCorner1, zoomCorner2);
            document.OpenUIViews.Add(this);
        }

        public ElementId ViewId { get; }

        public Rectangle GetWindowRectangle() => new Rectangle(windowRectangle);

        public IList<XYZ> GetZoomCorners() => new List<XYZ> { corner1, corner2 };

        public void ZoomAndCenterRectangle(XYZ viewCorner1, XYZ viewCorner2)
        {
            corner1 = viewCorner1;
            corner2 = viewCorner2;
        }

        public void Close() => document.OpenUIViews.Remove(this);
    }
}
