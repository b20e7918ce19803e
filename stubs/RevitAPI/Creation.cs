// Stand-in for part of the Revit API (Autodesk.Revit.Creation: the document's element factories), written from
// this library's calls. Each NewFamilyInstance makes a real FamilyInstance of the symbol in the document, with
// its location, host, level and owner view.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public abstract class ItemFactoryBase
    {
        protected ItemFactoryBase(DB.Document document)
        {
            Document = document;
        }

        protected DB.Document Document { get; }

        /// <summary>
        /// The face is ignored here and in the other face overload, and reference directions and
        /// structural types are ignored throughout; Revit hosts such instances on the face and
        /// orients them by the reference direction.
        /// </summary>
        public FamilyInstance NewFamilyInstance(Face face, Line position, FamilySymbol symbol)
            => Place(symbol, new LocationCurve(position), null, null, null);

        public FamilyInstance NewFamilyInstance(Line line, FamilySymbol symbol, View specView)
            => Place(symbol, new LocationCurve(line), null, null, specView);

        public FamilyInstance NewFamilyInstance(Reference reference, Line position, FamilySymbol symbol)
            => Place(symbol, new LocationCurve(position), Document.GetElement(reference.ElementId), null, null);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType)
            => Place(symbol, new LocationPoint(location), null, null, null);

        public FamilyInstance NewFamilyInstance(XYZ origin, FamilySymbol symbol, View specView)
            => Place(symbol, new LocationPoint(origin), null, null, specView);

        public FamilyInstance NewFamilyInstance(Face face, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
            => Place(symbol, new LocationPoint(location), null, null, null);

        public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
            => Place(symbol, new LocationPoint(location), Document.GetElement(reference.ElementId), null, null);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType)
            => Place(symbol, new LocationPoint(location), null, level, null);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType)
            => Place(symbol, new LocationPoint(location), host, null, null);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, XYZ referenceDirection, Element host, StructuralType structuralType)
            => Place(symbol, new LocationPoint(location), host, null, null);

        /// <summary>
        /// No open transaction is required; Revit throws a ModificationOutsideTransactionException
        /// when a document is changed outside one.
        /// </summary>
        protected FamilyInstance Place(FamilySymbol symbol, Location location, Element host, Level level, View specView)
        {
            if (symbol.Document != Document)
            {
                throw new Exceptions.ArgumentException("The symbol is not in this document.");
            }
            if (!symbol.IsActive)
            {
                throw new Exceptions.ArgumentException("The symbol is not active.");
            }
            var instance = new FamilyInstance(symbol, location, host);
            instance.LevelId = level?.Id ?? host?.LevelId ?? ElementId.InvalidElementId;
            instance.OwnerViewId = specView?.Id ?? ElementId.InvalidElementId;
            return instance;
        }
    }

    // The project document's factory (doc.Create).
    public partial class Document : ItemFactoryBase
    {
        internal Document(DB.Document document) : base(document) { }

        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType)
            => Place(symbol, new LocationCurve(curve), null, level, null);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType)
            => Place(symbol, new LocationPoint(location), host, level, null);

        public DetailCurve NewDetailCurve(View view, Curve geometryCurve) => new DetailCurve(view, geometryCurve);
    }

    // The family document's factory (doc.FamilyCreate).
    public partial class FamilyItemFactory : ItemFactoryBase
    {
        internal FamilyItemFactory(DB.Document document) : base(document) { }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private Creation.Document create;
        private Creation.FamilyItemFactory familyCreate;

        public Creation.Document Create => create ?? (create = new Creation.Document(this));

        public Creation.FamilyItemFactory FamilyCreate
        {
            get
            {
                if (!IsFamilyDocument)
                {
                    throw new Exceptions.InvalidOperationException("The document is not a family document.");
                }
                return familyCreate ?? (familyCreate = new Creation.FamilyItemFactory(this));
            }
        }
    }

    // A reference to an element (or to a piece of its geometry).
    public partial class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; }
    }
}
