// Stand-in for part of the Revit API (MEP: connectors, systems, system types, circuits), written from this
// library's calls. A system holds its member elements; a circuit also knows the panel that feeds it and its slot there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> elements = new List<Element>();

        public int Size => elements.Count;

        public bool IsEmpty => elements.Count == 0;

        public bool Contains(Element element) => elements.Contains(element);

        public bool Insert(Element element)
        {
            if (elements.Contains(element))
            {
                return false;
            }
            elements.Add(element);
            return true;
        }

        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }

    // Duct and pipe system types share their numbers with these.
    public enum MEPSystemClassification
    {
        UndefinedSystemClassification = 0,
        SupplyAir = 1,
        ReturnAir = 2,
        ExhaustAir = 3,
        DomesticHotWater = 9,
        DomesticColdWater = 10,
    }

    // Physical covers End and Curve.
    [Flags]
    public enum ConnectorType
    {
        End = 1,
        Curve = 2,
        Physical = End | Curve,
        Logical = 16,
    }

    public enum Domain
    {
        DomainUndefined = 0,
        DomainHvac = 1,
        DomainPiping = 3,
        DomainElectrical = 2,
    }

    // A family's connectors are defined on its symbol; each instance gets its own copies, placed by the instance.
    // An MEPCurve or fabrication part has an End connector at each end of its location curve, pointing outwards.
    // A duct or pipe connector reports the system type of the system its owner is in, else its own.
    public partial class Connector
    {
        private readonly ConnectorSet allRefs = new ConnectorSet();
        private readonly Transform frame;
        private readonly int curveEnd = -1;
        private DuctSystemType ductSystemType;
        private PipeSystemType pipeSystemType;

        // A connector of the symbol's family at origin, pointing along direction (in the family's coordinates).
        public Connector(FamilySymbol symbol, ConnectorType connectorType, Domain domain, XYZ origin, XYZ direction)
            : this(null, symbol.ConnectorDefinitions.Count, connectorType, domain)
        {
            frame = FrameAt(origin, direction);
            // Adding the connector to the symbol's list is what gives each instance made later its
            // own copy, through MEPModel; Revit itself has no public Connector constructor, since
            // a family's connectors come from the connector elements drawn in the family.
            symbol.ConnectorDefinitions.Add(this);
        }

        // An instance's copy of its family's connector.
        internal Connector(ConnectorManager manager, Connector definition) : this(manager, definition.Id, definition.ConnectorType, definition.Domain)
        {
            frame = definition.frame;
            Shape = definition.Shape;
            IsPrimary = definition.IsPrimary;
            ductSystemType = definition.ductSystemType;
            pipeSystemType = definition.pipeSystemType;
        }

        // The connector at end 0 or 1 of the owner's location curve.
        internal Connector(ConnectorManager manager, int end, Domain domain) : this(manager, end, ConnectorType.End, domain)
        {
            curveEnd = end;
        }

        private Connector(ConnectorManager manager, int id, ConnectorType connectorType, Domain domain)
        {
            ConnectorManager = manager;
            Id = id;
            ConnectorType = connectorType;
            Domain = domain;
            manager?.Connectors.Insert(this);
        }

        public ConnectorManager ConnectorManager { get; }

        public Element Owner => ConnectorManager?.Owner;

        public int Id { get; }

        public ConnectorType ConnectorType { get; }

        public Domain Domain { get; }

        public ConnectorProfileType Shape { get; set; } = ConnectorProfileType.Round;

        public bool IsPrimary { get; set; }

        public MEPConnectorInfo GetMEPConnectorInfo() => new MEPConnectorInfo(IsPrimary);

        // The connectors it is connected to.
        public ConnectorSet AllRefs => allRefs;

        public void ConnectTo(Connector connector)
        {
            allRefs.Insert(connector);
            connector.allRefs.Insert(this);
        }

        public XYZ Origin => CoordinateSystem.Origin;

        // Origin at the connector, BasisZ pointing out of its owner, in model coordinates.
        public Transform CoordinateSystem
        {
            get
            {
                if (curveEnd >= 0)
                {
                    Curve curve = ((LocationCurve)Owner.Location).Curve;
                    XYZ end = curve.GetEndPoint(curveEnd);
                    // The outward direction runs from a point one thousandth of the way along the
                    // curve's normalized parameter to the end point, so it matches the tangent on
                    // a line but only approximates it on an arc, where Revit gives the end tangent
                    // itself.
                    return FrameAt(end, end - curve.Evaluate(curveEnd == 0 ? 1e-3 : 1 - 1e-3, true));
                }
                return Owner is Instance instance ? instance.GetTransform().Multiply(frame) : frame;
            }
        }

        public DuctSystemType DuctSystemType
        {
            get => Domain == Domain.DomainHvac ? SystemOfOwner<MechanicalSystem>()?.SystemType ?? ductSystemType
                : throw new Exceptions.InvalidOperationException("Not a duct connector.");
            set => ductSystemType = value;
        }

        public PipeSystemType PipeSystemType
        {
            get => Domain == Domain.DomainPiping ? SystemOfOwner<PipingSystem>()?.SystemType ?? pipeSystemType
                : throw new Exceptions.InvalidOperationException("Not a pipe connector.");
            set => pipeSystemType = value;
        }

        private T SystemOfOwner<T>() where T : MEPSystem => Owner?.Document.AllElements.OfType<T>().FirstOrDefault(s => s.Contains(Owner));

        private static Transform FrameAt(XYZ origin, XYZ direction)
        {
            XYZ z = direction.Normalize();
            XYZ x = (Math.Abs(z.Z) < 0.9 ? XYZ.BasisZ.CrossProduct(z) : XYZ.BasisX.CrossProduct(z)).Normalize();
            Transform t = Transform.Identity;
            t.Origin = origin;
            t.BasisX = x;
            t.BasisY = z.CrossProduct(x);
            t.BasisZ = z;
            return t;
        }
    }

    public class MEPConnectorInfo
    {
        internal MEPConnectorInfo(bool isPrimary)
        {
            IsPrimary = isPrimary;
        }

        public bool IsPrimary { get; }
    }

    public class ConnectorSet : IEnumerable
    {
        private readonly List<Connector> connectors = new List<Connector>();

        public int Size => connectors.Count;

        public bool IsEmpty => connectors.Count == 0;

        public void Insert(Connector connector)
        {
            if (!connectors.Contains(connector))
            {
                connectors.Add(connector);
            }
        }

        public IEnumerator GetEnumerator() => connectors.GetEnumerator();
    }

    public partial class ConnectorManager
    {
        internal ConnectorManager(Element owner)
        {
            Owner = owner;
        }

        public Element Owner { get; }

        public ConnectorSet Connectors { get; } = new ConnectorSet();

        // The two end connectors of a curve element, in the domain of its category.
        internal static ConnectorManager AtEnds(Element owner)
        {
            var manager = new ConnectorManager(owner);
            Domain domain = DomainOf((BuiltInCategory)owner.Category.Id.IntegerValue);
            new Connector(manager, 0, domain);
            new Connector(manager, 1, domain);
            return manager;
        }

        private static Domain DomainOf(BuiltInCategory category)
        {
            switch (category)
            {
                case BuiltInCategory.OST_DuctCurves:
                case BuiltInCategory.OST_FlexDuctCurves:
                    return Domain.DomainHvac;
                case BuiltInCategory.OST_PipeCurves:
                case BuiltInCategory.OST_FlexPipeCurves:
                    return Domain.DomainPiping;
                case BuiltInCategory.OST_Wire:
                    return Domain.DomainElectrical;
                default:
                    return Domain.DomainUndefined;
            }
        }
    }

    public partial class MEPModel
    {
        private readonly FamilyInstance owner;

        internal MEPModel(FamilyInstance owner)
        {
            this.owner = owner;
            ConnectorManager = new ConnectorManager(owner);
            owner.Symbol.ConnectorDefinitions.ForEach(d => new Connector(ConnectorManager, d));
        }

        public ConnectorManager ConnectorManager { get; }

        // The circuits the element is on, and, for a panel, those it feeds.
        public ISet<ElectricalSystem> GetElectricalSystems()
        {
            return new HashSet<ElectricalSystem>(Circuits().Where(c => c.Contains(owner) || c.BaseEquipment == owner));
        }

        // The circuits the panel feeds.
        public ISet<ElectricalSystem> GetAssignedElectricalSystems()
        {
            return new HashSet<ElectricalSystem>(Circuits().Where(c => c.BaseEquipment == owner));
        }

        private IEnumerable<ElectricalSystem> Circuits() => owner.Document.AllElements.OfType<ElectricalSystem>();
    }

    public partial class FamilySymbol
    {
        internal List<Connector> ConnectorDefinitions { get; } = new List<Connector>();
    }

    public partial class FamilyInstance
    {
        private MEPModel mepModel;

        public MEPModel MEPModel => mepModel ?? (mepModel = new MEPModel(this));

        public XYZ HandOrientation => GetTransform().BasisX;

        public XYZ FacingOrientation => GetTransform().BasisY;
    }

    public partial class FabricationPart : Element
    {
        public FabricationPart(Document document, BuiltInCategory category, Curve curve) : base(document)
        {
            Category = CategoryOf(category);
            Location = new LocationCurve(curve);
            ConnectorManager = ConnectorManager.AtEnds(this);
        }

        public ConnectorManager ConnectorManager { get; }
    }

    // The stand-in computes geometry and connectors when asked, so there is nothing left to regenerate.
    public partial class Document
    {
        public void Regenerate()
        {
        }
    }

    public abstract partial class MEPSystem : Element
    {
        private readonly List<Element> members = new List<Element>();

        protected MEPSystem(Document document, BuiltInCategory category) : base(document)
        {
            Category = CategoryOf(category);
        }

        public ElementSet Elements
        {
            get
            {
                var set = new ElementSet();
                members.Where(e => e.IsValidObject).ToList().ForEach(e => set.Insert(e));
                return set;
            }
        }

        public bool IsEmpty => !members.Exists(e => e.IsValidObject);

        public override bool CanHaveTypeAssigned() => true;

        public void Add(ElementSet elements)
        {
            foreach (Element e in elements)
            {
                if (!members.Contains(e))
                {
                    members.Add(e);
                }
            }
        }

        internal bool Contains(Element element) => members.Contains(element);
    }

    public partial class MEPSystemType : ElementType
    {
        public MEPSystemType(Document document, string name, BuiltInCategory category, MEPSystemClassification classification) : base(document, name)
        {
            Category = CategoryOf(category);
            SystemClassification = classification;
        }

        public MEPSystemClassification SystemClassification { get; }
    }

    public partial class MEPCurve : HostObject
    {
        public MEPCurve(Document document, BuiltInCategory category, Curve curve) : base(document)
        {
            // Revit has no public MEPCurve constructor, since ducts, pipes and wires come from the
            // derived types' Create methods; here any category is accepted, and one other than
            // ducts, pipes or wires gets end connectors of DomainUndefined.
            Category = CategoryOf(category);
            Location = new LocationCurve(curve);
            ConnectorManager = ConnectorManager.AtEnds(this);
        }

        public ConnectorManager ConnectorManager { get; }
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public enum ElectricalSystemType
    {
        UndefinedSystemType = 0,
        Data = 1,
        PowerCircuit = 2,
        Telephone = 3,
        Security = 4,
        FireAlarm = 5,
        NurseCall = 6,
        Controls = 7,
        Communication = 8,
        PowerBalanced = 9,
        PowerUnBalanced = 10,
    }

    public partial class ElectricalSystem : MEPSystem
    {
        private ElectricalSystem(Document document, ElectricalSystemType systemType, BuiltInCategory category) : base(document, category)
        {
            SystemType = systemType;
        }

        // A circuit of the given elements; internal circuits go in their own category.
        public static ElectricalSystem Create(Document document, IList<ElementId> electricalComponents, ElectricalSystemType electricalSystemType, bool isInternal = false)
        {
            var circuit = new ElectricalSystem(document, electricalSystemType,
                isInternal ? BuiltInCategory.OST_ElectricalInternalCircuits : BuiltInCategory.OST_ElectricalCircuit);
            var set = new ElementSet();
            electricalComponents.Select(document.GetElement).ToList().ForEach(e => set.Insert(e));
            circuit.Add(set);
            return circuit;
        }

        public ElectricalSystemType SystemType { get; }

        public FamilyInstance BaseEquipment { get; private set; }

        // Null while the circuit has no panel.
        public string CircuitNumber { get; private set; }

        public int StartSlot { get; private set; }

        public string PanelName => BaseEquipment?.Name ?? string.Empty;

        // Puts the circuit on the panel's next free slot, numbered by it.
        public void SelectPanel(FamilyInstance panel)
        {
            BaseEquipment = panel;
            StartSlot = 1 + Document.AllElements.OfType<ElectricalSystem>().Where(c => c != this && c.BaseEquipment == panel).Select(c => c.StartSlot).DefaultIfEmpty().Max();
            CircuitNumber = StartSlot.ToString();
        }
    }

    public partial class Wire : MEPCurve
    {
        public Wire(Document document, Curve curve) : base(document, BuiltInCategory.OST_Wire, curve) { }

        // The circuits the wire belongs to.
        public ISet<ElementId> GetMEPSystems()
        {
            return new HashSet<ElementId>(Document.AllElements.OfType<ElectricalSystem>().Where(c => c.Contains(this)).Select(c => c.Id));
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public enum DuctSystemType
    {
        /// <summary>
        /// Revit's DuctSystemType has more members than these three, such as OtherAir; here only
        /// these three are named.
        /// </summary>
        SupplyAir = 1,
        ReturnAir = 2,
        ExhaustAir = 3,
    }

    public partial class MechanicalSystem : MEPSystem
    {
        public MechanicalSystem(Document document, MechanicalSystemType systemType) : base(document, BuiltInCategory.OST_DuctSystem)
        {
            ChangeTypeId(systemType.Id);
            SystemType = (DuctSystemType)systemType.SystemClassification;
        }

        public DuctSystemType SystemType { get; }
    }

    public partial class MechanicalSystemType : MEPSystemType
    {
        public MechanicalSystemType(Document document, string name, MEPSystemClassification classification)
            : base(document, name, BuiltInCategory.OST_DuctSystem, classification) { }
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public enum PipeSystemType
    {
        /// <summary>
        /// There is only one member here, though Revit's PipeSystemType has many, such as
        /// DomesticColdWater and Sanitary, so PipingSystem's cast from another classification gives
        /// an unnamed value.
        /// </summary>
        DomesticHotWater = 9,
    }

    public partial class PipingSystem : MEPSystem
    {
        public PipingSystem(Document document, PipingSystemType systemType) : base(document, BuiltInCategory.OST_PipingSystem)
        {
            ChangeTypeId(systemType.Id);
            SystemType = (PipeSystemType)systemType.SystemClassification;
        }

        public PipeSystemType SystemType { get; }
    }

    public partial class PipingSystemType : MEPSystemType
    {
        public PipingSystemType(Document document, string name, MEPSystemClassification classification)
            : base(document, name, BuiltInCategory.OST_PipingSystem, classification) { }
    }
}
