// Stand-in for part of the Revit API (documents, elements, element ids, categories, element kinds),
// written from this library's calls. A document holds its elements by id; an element made with a
// document joins it and gets the next id and a unique id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    using DB = Autodesk.Revit.DB;

    public partial class Application
    {
        public DB.DocumentSet Documents { get; } = new DB.DocumentSet();
    }
}

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public ElementId(BuiltInCategory id) : this((int)id) { }

        public ElementId(BuiltInParameter id) : this((int)id) { }

        public int IntegerValue { get; }

        public bool Equals(ElementId other) => !(other is null) && IntegerValue == other.IntegerValue;

        public override bool Equals(object obj) => Equals(obj as ElementId);

        public override int GetHashCode() => IntegerValue;

        public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ElementId a, ElementId b) => !(a == b);

        public override string ToString() => IntegerValue.ToString();
    }

    public class DocumentSet : IEnumerable
    {
        private readonly List<Document> documents = new List<Document>();

        public int Size => documents.Count;

        public bool IsEmpty => documents.Count == 0;

        public bool Contains(Document document) => documents.Contains(document);

        public void Insert(Document document)
        {
            if (!documents.Contains(document))
            {
                documents.Add(document);
            }
        }

        public void Erase(Document document) => documents.Remove(document);

        public IEnumerator GetEnumerator() => documents.GetEnumerator();
    }

    public partial class Document
    {
        private static int documentCount;
        private readonly SortedDictionary<int, Element> elements = new SortedDictionary<int, Element>();
        private readonly Dictionary<string, Element> byUniqueId = new Dictionary<string, Element>();
        private readonly string episode;
        private readonly int number;
        private readonly Units units = new Units();
        private int nextId = 1;

        /// <summary>
        /// Revit has no public Document constructor; documents come from the Application's new and
        /// open methods. Each call of this constructor also makes a new Application.
        /// </summary>
        public Document() : this(new Application()) { }

        public Document(Application application, string pathName = "", bool isFamilyDocument = false)
        {
            Application = application;
            PathName = pathName ?? string.Empty;
            IsFamilyDocument = isFamilyDocument;
            number = ++documentCount;
            episode = new Guid(number, 0x5245, 0x5649, 0, 0, 0, 0, 0, 0, 0, 0).ToString();
            Settings = new Settings(this);
            application.Documents.Insert(this);
        }

        public Application Application { get; }

        public bool IsValidObject { get; private set; } = true;

        public string PathName { get; set; }

        public string Title => PathName.Length == 0 ? "Project" + number : System.IO.Path.GetFileNameWithoutExtension(PathName);

        public bool IsFamilyDocument { get; }

        public Settings Settings { get; }

        public View ActiveView { get; set; }

        public Units GetUnits() => units;

        // Closes the document: it leaves the application's open documents and is no longer valid.
        public bool Close(bool saveModified)
        {
            Application.Documents.Erase(this);
            IsValidObject = false;
            return true;
        }

        public Element GetElement(ElementId id)
        {
            return id != null && elements.TryGetValue(id.IntegerValue, out Element e) ? e : null;
        }

        public Element GetElement(string uniqueId)
        {
            return uniqueId != null && byUniqueId.TryGetValue(uniqueId, out Element e) ? e : null;
        }

        // Deletes the element and the elements that depend on it (hosted, owned or typed by it); gives their ids.
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            var deleted = new List<ElementId>();
            Element element = GetElement(elementId);
            if (element == null)
            {
                throw new Exceptions.ArgumentException("The element does not exist in the document.");
            }
            DeleteWithDependents(element, deleted);
            return deleted;
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            var deleted = new List<ElementId>();
            foreach (ElementId id in elementIds)
            {
                Element element = GetElement(id);
                if (element != null)
                {
                    DeleteWithDependents(element, deleted);
                }
            }
            return deleted;
        }

        internal IEnumerable<Element> AllElements => elements.Values;

        internal void Add(Element element)
        {
            if (element.Id == null)
            {
                element.Id = new ElementId(nextId++);
                element.UniqueId = episode + "-" + element.Id.IntegerValue.ToString("x8");
            }
            elements[element.Id.IntegerValue] = element;
            byUniqueId[element.UniqueId] = element;
            element.IsValidObject = true;
            OnAdded(element);
        }

        internal void Remove(Element element)
        {
            elements.Remove(element.Id.IntegerValue);
            byUniqueId.Remove(element.UniqueId);
            element.IsValidObject = false;
            OnRemoved(element);
        }

        partial void OnAdded(Element element);

        partial void OnRemoved(Element element);

        private void DeleteWithDependents(Element element, List<ElementId> deleted)
        {
            if (!element.IsValidObject)
            {
                return;
            }
            Remove(element);
            deleted.Add(element.Id);
            foreach (Element dependent in elements.Values.Where(e => e.DependsOn(element)).ToList())
            {
                DeleteWithDependents(dependent, deleted);
            }
        }
    }

    // Materials painted on element faces.
    public partial class Document
    {
        private readonly Dictionary<(ElementId, Face), ElementId> paint = new Dictionary<(ElementId, Face), ElementId>();

        /// <summary>
        /// No check is made that the element has that face or that the id names a material; Revit's
        /// Paint throws for either.
        /// </summary>
        public void Paint(ElementId elementId, Face face, ElementId materialId) => paint[(elementId, face)] = materialId;

        public bool IsPainted(ElementId elementId, Face face) => paint.ContainsKey((elementId, face));

        public ElementId GetPaintedMaterial(ElementId elementId, Face face)
            => paint.TryGetValue((elementId, face), out ElementId m) ? m : ElementId.InvalidElementId;
    }

    public class Settings
    {
        internal Settings(Document document)
        {
            Categories = new Categories(document);
        }

        public Categories Categories { get; }
    }

    public partial class Categories : IEnumerable
    {
        private readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();

        internal Categories(Document document)
        {
            foreach (BuiltInCategory bic in Enum.GetValues(typeof(BuiltInCategory)))
            {
                categories[bic] = new Category(document, bic);
            }
        }

        public int Size => categories.Count;

        public Category get_Item(BuiltInCategory categoryId) => categories.TryGetValue(categoryId, out Category c) ? c : null;

        public Category get_Item(string name) => categories.Values.FirstOrDefault(c => c.Name == name);

        public IEnumerator GetEnumerator() => categories.Values.GetEnumerator();
    }

    public partial class Category
    {
        internal Category(Document document, BuiltInCategory bic)
        {
            Document = document;
            // Names here are built from the enum name, not from Revit's display names, which can
            // differ (Revit calls OST_DuctCurves "Ducts"), so a lookup by name can behave
            // differently there.
            Id = new ElementId(bic);
            // OST_DuctCurves gives "Duct Curves".
            Name = Regex.Replace(bic.ToString().Substring(4), "(?<=[a-z])([A-Z])", " $1");
        }

        /// <summary>
        /// Revit's Category has no public constructor; a category made here has an invalid id and
        /// belongs to no document's Categories.
        /// </summary>
        public Category(string name)
        {
            Name = name;
            Id = ElementId.InvalidElementId;
        }

        public ElementId Id { get; }

        public string Name { get; }

        internal Document Document { get; }
    }

    public partial class Element
    {
        private readonly List<Parameter> parameters = new List<Parameter>();
        private ElementId typeId = ElementId.InvalidElementId;

        /// <summary>
        /// Revit elements have no public constructors; they come from static Create methods,
        /// factories or Revit itself. Here, constructing an element with a document adds it at
        /// once, with no transaction. A null document leaves it outside any document with no id.
        /// </summary>
        public Element(Document document)
        {
            Document = document;
            document?.Add(this);
        }

        public Document Document { get; }

        public ElementId Id { get; internal set; }

        public string UniqueId { get; internal set; }

        public bool IsValidObject { get; internal set; }

        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Category, OwnerViewId, LevelId and Location have setters here but are read-only in
        /// Revit.
        /// </summary>
        public Category Category { get; set; }

        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;

        public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;

        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;

        public ElementId DemolishedPhaseId { get; set; } = ElementId.InvalidElementId;

        public Location Location { get; set; }

        public IList<Parameter> Parameters => parameters;

        public virtual ElementId GetTypeId() => typeId;

        /// <summary>
        /// Any id is accepted and the element's own id is returned; Revit throws when the id is not
        /// a type valid for the element.
        /// </summary>
        public virtual ElementId ChangeTypeId(ElementId typeId)
        {
            this.typeId = typeId;
            return Id;
        }

        public virtual bool CanHaveTypeAssigned() => false;

        /// <summary>
        /// Only parameters added with AddParameter are found, besides a read-only SYMBOL_ID_PARAM
        /// for elements that can have a type. A Revit element carries its full set of built-in
        /// parameters, so a lookup that gives null here can succeed in Revit.
        /// </summary>
        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            if (parameterId == BuiltInParameter.SYMBOL_ID_PARAM && CanHaveTypeAssigned())
            {
                return new Parameter(new InternalDefinition(parameterId), GetTypeId()) { IsReadOnly = true };
            }
            return parameters.FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId);
        }

        public Parameter LookupParameter(string name) => parameters.FirstOrDefault(p => p.Definition.Name == name);

        internal void AddParameter(Parameter parameter) => parameters.Add(parameter);

        // True when deleting the given element deletes this one too.
        internal virtual bool DependsOn(Element element)
        {
            return OwnerViewId == element.Id || (element is ElementType && GetTypeId() == element.Id);
        }

        protected Category CategoryOf(BuiltInCategory bic) => Document?.Settings.Categories.get_Item(bic);
    }

    // An element's geometry and bounding box: its own shape, or for an instance its symbol's shape
    // placed by the instance's transform; with neither, the box of its location.
    public partial class Element
    {
        private readonly List<ExtensibleStorage.Entity> entities = new List<ExtensibleStorage.Entity>();

        internal List<GeometryObject> Shape { get; set; }

        // DirectShape's in Revit; on other elements (a family symbol, a space) the stand-in's way to give them geometry.
        public void SetShape(IList<GeometryObject> shape) => Shape = shape.ToList();

        /// <summary>
        /// The options are ignored, so detail level, view and non-visible objects make no
        /// difference; in Revit they change the geometry returned.
        /// </summary>
        public GeometryElement get_Geometry(Options options)
        {
            if (Shape != null)
            {
                return new GeometryElement(Shape);
            }
            if (this is Instance instance && (instance.GetTypeId() is ElementId id) && Document.GetElement(id)?.Shape is List<GeometryObject> typeShape)
            {
                return new GeometryElement(new List<GeometryObject> { new GeometryInstance(new GeometryElement(typeShape), instance.GetTransform()) });
            }
            return null;
        }

        /// <summary>
        /// The view argument is ignored; Revit gives the box as seen in that view when one is
        /// passed. A curve's box here spans 17 points sampled along it, so a bulge between samples
        /// can lie outside it.
        /// </summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            List<XYZ> points = GeometryPoints(get_Geometry(new Options())).ToList();
            if (points.Count == 0)
            {
                switch (Location)
                {
                    case LocationPoint lp:
                        points.Add(lp.Point);
                        break;
                    case LocationCurve lc:
                        points.AddRange(CurvePoints(lc.Curve));
                        break;
                }
            }
            if (points.Count == 0)
            {
                return null;
            }
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
            };
        }

        // The element's solids, with instance geometry placed.
        internal IEnumerable<Solid> GetSolids() => Solids(get_Geometry(new Options()));

        public void SetEntity(ExtensibleStorage.Entity entity)
        {
            entities.RemoveAll(e => e.Schema.GUID == entity.Schema.GUID);
            entities.Add(entity);
        }

        public IList<Guid> GetEntitySchemaGuids() => entities.Select(e => e.Schema.GUID).ToList();

        private static IEnumerable<Solid> Solids(GeometryElement geometry)
        {
            foreach (GeometryObject o in (IEnumerable<GeometryObject>)geometry ?? new GeometryObject[0])
            {
                if (o is Solid s)
                {
                    yield return s;
                }
                else if (o is GeometryInstance gi)
                {
                    foreach (Solid inner in Solids(gi.GetInstanceGeometry(gi.Transform)))
                    {
                        yield return inner;
                    }
                }
            }
        }

        private static IEnumerable<XYZ> GeometryPoints(GeometryElement geometry)
        {
            foreach (GeometryObject o in (IEnumerable<GeometryObject>)geometry ?? new GeometryObject[0])
            {
                IEnumerable<XYZ> points = o is Solid s ? s.Parts.SelectMany(part => part.SelectMany(f => f.Vertices))
                    : o is Curve c ? CurvePoints(c)
                    : o is GeometryInstance gi ? GeometryPoints(gi.GetInstanceGeometry(gi.Transform))
                    : Enumerable.Empty<XYZ>();
                foreach (XYZ p in points)
                {
                    yield return p;
                }
            }
        }

        private static IEnumerable<XYZ> CurvePoints(Curve curve)
        {
            for (int i = 0; i <= 16; i++)
            {
                yield return curve.Evaluate(i / 16.0, true);
            }
        }
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }

        public bool IncludeNonVisibleObjects { get; set; }

        public ViewDetailLevel DetailLevel { get; set; }

        public View View { get; set; }
    }

    public enum ViewDetailLevel
    {
        Fine = 3,
    }

    public partial class Location
    {
    }

    public partial class LocationPoint : Location
    {
        public LocationPoint(XYZ point)
        {
            Point = point;
        }

        public XYZ Point { get; set; }

        public double Rotation { get; set; }
    }

    public partial class ElementType : Element
    {
        public ElementType(Document document, string name) : base(document)
        {
            Name = name;
        }
    }

    public partial class Family : Element
    {
        public Family(Document document, string name, BuiltInCategory category) : base(document)
        {
            Name = name;
            FamilyCategory = CategoryOf(category);
        }

        public Category FamilyCategory { get; }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(Document.AllElements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
        }
    }

    public partial class FamilySymbol : ElementType
    {
        public FamilySymbol(Family family, string name) : base(family.Document, name)
        {
            Family = family;
            Category = family.FamilyCategory;
        }

        public Family Family { get; }

        public bool IsActive { get; private set; }

        public void Activate() => IsActive = true;

        internal override bool DependsOn(Element element) => element == Family || base.DependsOn(element);
    }

    public partial class Instance : Element
    {
        public Instance(Document document) : base(document) { }

        public override bool CanHaveTypeAssigned() => true;

        // Placed at its location point, turned about Z by the point's rotation.
        public Transform GetTransform()
        {
            if (!(Location is LocationPoint lp))
            {
                return Transform.Identity;
            }
            Transform t = Transform.CreateRotation(XYZ.BasisZ, lp.Rotation);
            t.Origin = lp.Point;
            return t;
        }
    }

    public partial class FamilyInstance : Instance
    {
        public FamilyInstance(FamilySymbol symbol, Location location = null, Element host = null) : base(symbol.Document)
        {
            Symbol = symbol;
            Name = symbol.Name;
            Category = symbol.Category;
            Location = location;
            Host = host;
            ChangeTypeId(symbol.Id);
        }

        public FamilySymbol Symbol { get; }

        public Element Host { get; set; }

        // The space or room whose box holds the instance's location point.
        public Mechanical.Space Space => Containing<Mechanical.Space>();

        public Architecture.Room Room => Containing<Architecture.Room>();

        internal override bool DependsOn(Element element) => element == Host || base.DependsOn(element);

        private T Containing<T>() where T : SpatialElement
        {
            XYZ p = (Location as LocationPoint)?.Point;
            if (p == null)
            {
                throw new Exceptions.InvalidOperationException("The instance has no location point.");
            }
            return Document.AllElements.OfType<T>().FirstOrDefault(s => s.get_BoundingBox(null) is BoundingBoxXYZ b && BoxMath.Overlap(b.Min, b.Max, p, p, 0));
        }
    }

    public partial class HostObject : Element
    {
        public HostObject(Document document) : base(document) { }

        public override bool CanHaveTypeAssigned() => true;
    }

    public partial class Wall : HostObject
    {
        public Wall(Document document, Curve locationLine) : base(document)
        {
            Category = CategoryOf(BuiltInCategory.OST_Walls);
            Location = new LocationCurve(locationLine);
        }
    }

    public partial class Level : Element
    {
        public Level(Document document, string name, double elevation) : base(document)
        {
            Name = name;
            Elevation = elevation;
            Category = CategoryOf(BuiltInCategory.OST_Levels);
        }

        public double Elevation { get; set; }

        public override bool CanHaveTypeAssigned() => true;
    }

    public partial class Grid : Element
    {
        public Grid(Document document, Curve curve) : base(document)
        {
            Curve = curve;
            Category = CategoryOf(BuiltInCategory.OST_Grids);
        }

        public Curve Curve { get; }

        public override bool CanHaveTypeAssigned() => true;
    }

    public partial class View : Element
    {
        private readonly HashSet<ElementId> hidden = new HashSet<ElementId>();

        public View(Document document, ViewType viewType) : base(document)
        {
            ViewType = viewType;
            Category = CategoryOf(BuiltInCategory.OST_Views);
        }

        public ViewType ViewType { get; }

        public bool IsTemplate { get; set; }

        public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;

        // Towards the viewer, and the screen's right and up, in model coordinates.
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;

        public XYZ RightDirection { get; set; } = XYZ.BasisX;

        public XYZ UpDirection { get; set; } = XYZ.BasisY;

        public override bool CanHaveTypeAssigned() => true;

        public void HideElements(ICollection<ElementId> elementIds) => hidden.UnionWith(elementIds);

        // What a view collector gives: non-type elements owned by this view, or view-independent and not hidden in it.
        internal bool Shows(Element element)
        {
            return !(element is ElementType) && !(element is View)
                && (element.OwnerViewId == Id || (!element.ViewSpecific && !hidden.Contains(element.Id)));
        }
    }

    public partial class View3D : View
    {
        public View3D(Document document) : base(document, ViewType.ThreeD) { }
    }

    public partial class Group : Element
    {
        private readonly List<ElementId> members;

        public Group(Document document, ICollection<ElementId> memberIds) : base(document)
        {
            members = memberIds.ToList();
        }

        public IList<ElementId> GetMemberIds() => members.ToList();

        public override bool CanHaveTypeAssigned() => true;
    }

    public partial class GraphicsStyle : Element
    {
        public GraphicsStyle(Document document, Category category, GraphicsStyleType type) : base(document)
        {
            GraphicsStyleCategory = category;
            GraphicsStyleType = type;
            Name = category?.Name ?? string.Empty;
        }

        public Category GraphicsStyleCategory { get; }

        public GraphicsStyleType GraphicsStyleType { get; }
    }

    public partial class DimensionType : ElementType
    {
        public DimensionType(Document document, string name, DimensionStyleType styleType) : base(document, name)
        {
            StyleType = styleType;
        }

        public DimensionStyleType StyleType { get; }
    }

    public partial class DirectShape : Element
    {
        private DirectShape(Document document, ElementId categoryId) : base(document)
        {
            Category = CategoryOf((BuiltInCategory)categoryId.IntegerValue);
        }

        /// <summary>
        /// Any id is cast to a BuiltInCategory with no check; Revit throws for a category not
        /// allowed for direct shapes. An id outside the enum gives a null Category here.
        /// </summary>
        public static DirectShape CreateElement(Document document, ElementId categoryId) => new DirectShape(document, categoryId);

        public override bool CanHaveTypeAssigned() => true;
    }

    public partial class DataStorage : Element
    {
        private DataStorage(Document document) : base(document) { }

        public static DataStorage Create(Document document) => new DataStorage(document);
    }

    public partial class RevitLinkInstance : Instance
    {
        private readonly Document linkDocument;

        public RevitLinkInstance(Document document, Document linkDocument) : base(document)
        {
            this.linkDocument = linkDocument;
        }

        public Document GetLinkDocument() => linkDocument;
    }

    // The project information; a document has one, made when first asked for.
    public partial class ProjectInfo : Element
    {
        internal ProjectInfo(Document document) : base(document) { }
    }

    public partial class Document
    {
        private ProjectInfo projectInfo;

        public ProjectInfo ProjectInformation => projectInfo != null && projectInfo.IsValidObject ? projectInfo : (projectInfo = new ProjectInfo(this));
    }

    public partial class SketchPlane : Element
    {
        private readonly Plane plane;

        private SketchPlane(Document document, Plane plane) : base(document)
        {
            this.plane = plane;
        }

        public static SketchPlane Create(Document document, Plane plane) => new SketchPlane(document, plane);

        public Plane GetPlane() => plane;
    }

    public partial class SpatialElement : Element
    {
        public SpatialElement(Document document) : base(document) { }
    }

    public enum BuiltInCategory
    {
        OST_CableTray = -2008130,
        OST_CableTrayFitting = -2008126,
        OST_CommunicationDevices = -2008081,
        OST_Conduit = -2008132,
        OST_ConduitFitting = -2008128,
        OST_DataDevices = -2008083,
        OST_Doors = -2000023,
        OST_DuctAccessory = -2008016,
        OST_DuctCurves = -2008000,
        OST_DuctFitting = -2008010,
        OST_DuctSystem = -2008015,
        OST_DuctTerminal = -2008013,
        OST_ElectricalCircuit = -2008037,
        OST_ElectricalEquipment = -2001040,
        OST_ElectricalFixtures = -2001060,
        OST_ElectricalInternalCircuits = -2008038,
        OST_FireAlarmDevices = -2008085,
        OST_FlexDuctCurves = -2008020,
        OST_FlexPipeCurves = -2008050,
        OST_GenericModel = -2000151,
        OST_Grids = -2000220,
        OST_Levels = -2000240,
        OST_LightingDevices = -2008087,
        OST_LightingFixtures = -2001120,
        OST_Lines = -2000051,
        OST_Mass = -2003400,
        OST_MechanicalEquipment = -2001140,
        OST_MEPSpaces = -2003600,
        OST_NurseCallDevices = -2008077,
        OST_PipeAccessory = -2008055,
        OST_PipeCurves = -2008044,
        OST_PipeFitting = -2008049,
        OST_PipeSegments = -2008048,
        OST_PipingSystem = -2008043,
        OST_PlumbingFixtures = -2001160,
        OST_ProjectBasePoint = -2001271,
        OST_Rooms = -2000160,
        OST_SecurityDevices = -2008079,
        OST_SharedBasePoint = -2001272,
        OST_Sprinklers = -2008099,
        OST_TelephoneDevices = -2008075,
        OST_Views = -2000279,
        OST_Walls = -2000011,
        OST_Wire = -2008039,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ARROW_HALF_WIDTH = -1005110,
        ARROW_LENGTH = -1005111,
        DIM_BACKGROUND = -1005112,
        DIM_DIM_LINE_EXTENSION = -1005113,
        FAMILY_CONTENT_PART_TYPE = -1005114,
        FAMILY_LEVEL_IS_BUILDING_STORY = -1005115,
        IFC_BUILDING_GUID = -1005116,
        IFC_PROJECT_GUID = -1005117,
        IFC_SITE_GUID = -1005118,
        LEADER_LINE_STYLE = -1005119,
        LINE_COLOR = -1005120,
        LINE_TICK_SIZE = -1005121,
        PLINE_TEXT_BOX_HEIGHT_EXTENDS_DIMENSION_LINE = -1005122,
        SCHEDULE_BASE_LEVEL_OFFSET_PARAM = -1005123,
        SYMBOL_DEFAULT_WIDTH_PARAM = -1005124,
        SYMBOL_ID_PARAM = -1005125,
        SYMBOL_NAME_PARAM = -1005126,
        SYMBOL_WIDTH_FACTOR = -1005127,
        TEXT_FONT = -1005128,
        TEXT_OFFSET_DIM_LINE = -1005129,
        TEXT_OVERRIDE_LEADER_STYLE = -1005130,
        TEXT_SIZE = -1005131,
        TEXT_TAB_SIZE = -1005132,
        TEXT_UNDERLINE = -1005133,
        TICK_MARK = -1005134,
        TICK_USE_OBLIQUE_STROKE_FOR_TICK = -1005135,
    }

    public enum ViewType
    {
        Undefined = 0,
        FloorPlan = 1,
        ThreeD = 4,
        ProjectBrowser = 7,
        SystemBrowser = 10,
        Internal = 214,
    }

    public enum ViewDiscipline
    {
        Mechanical = 4,
        Plumbing = 8,
    }

    public enum GraphicsStyleType
    {
        Projection = 1,
    }

    public enum DimensionStyleType
    {
        Linear = 0,
        Angular = 1,
    }

    public enum PartType
    {
        Undefined = 0,
        Elbow = 5,
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public partial class Space : SpatialElement
    {
        public Space(Document document) : base(document)
        {
            Category = CategoryOf(BuiltInCategory.OST_MEPSpaces);
        }
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public partial class Room : SpatialElement
    {
        public Room(Document document) : base(document)
        {
            Category = CategoryOf(BuiltInCategory.OST_Rooms);
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural = 0,
    }
}
