// Stand-in for part of the Revit API (the add-in host: application events, commands and their bindings,
// external events, the selection), written from this library's calls. Revit raises these events itself;
// here the Raise... methods raise them, as Revit would when the user opens or creates a document, activates
// a view or starts a command, or when the application goes idle. The UIApplication events, the active
// document and the command bindings belong to the Application, so every UIApplication made for it shares
// them. ExternalEvent.Raise queues its handler; the idle step (UIApplication.RaiseIdling) runs it once per raise.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.UI;

    public partial class Application
    {
        internal EventHandler<ViewActivatedEventArgs> viewActivated;
        internal EventHandler<IdlingEventArgs> idling;
        internal readonly Dictionary<uint, AddInCommandBinding> bindings = new Dictionary<uint, AddInCommandBinding>();

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;

        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;

        internal UIDocument ActiveUIDocument { get; private set; }

        internal void Activate(Document document)
        {
            if (ActiveUIDocument?.Document != document)
            {
                ActiveUIDocument = new UIDocument(document);
            }
        }

        // Revit raises these when the user opens or creates a document; it becomes the active one.
        public void RaiseDocumentOpened(Document document)
        {
            Activate(document);
            DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(document));
        }

        public void RaiseDocumentCreated(Document document)
        {
            Activate(document);
            DocumentCreated?.Invoke(this, new DocumentCreatedEventArgs(document));
        }
    }

    public class ControlledApplication
    {
        private readonly Application application;

        public ControlledApplication(Application application)
        {
            this.application = application;
        }

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized;

        // Revit raises this once the application is up; the sender is the Application.
        public void RaiseApplicationInitialized() => ApplicationInitialized?.Invoke(application, new ApplicationInitializedEventArgs());
    }
}

namespace Autodesk.Revit.DB.Events
{
    public enum RevitAPIEventStatus
    {
        Succeeded = 0,
    }

    public class ApplicationInitializedEventArgs : EventArgs
    {
    }

    public class DocumentOpenedEventArgs : EventArgs
    {
        internal DocumentOpenedEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }

    public class DocumentCreatedEventArgs : EventArgs
    {
        internal DocumentCreatedEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public UIControlledApplication(Application application)
        {
            ControlledApplication = new ControlledApplication(application);
        }

        public ControlledApplication ControlledApplication { get; }
    }

    public class UIApplication
    {
        public UIApplication(Application application)
        {
            Application = application;
        }

        public Application Application { get; }

        public UIDocument ActiveUIDocument => Application.ActiveUIDocument;

        public event EventHandler<ViewActivatedEventArgs> ViewActivated
        {
            add => Application.viewActivated += value;
            remove => Application.viewActivated -= value;
        }

        public event EventHandler<IdlingEventArgs> Idling
        {
            add => Application.idling += value;
            remove => Application.idling -= value;
        }

        // One binding per command.
        public AddInCommandBinding CreateAddInCommandBinding(RevitCommandId revitCommandId)
        {
            if (Application.bindings.ContainsKey(revitCommandId.Id))
            {
                throw new Exceptions.InvalidOperationException("The command is already bound.");
            }
            return Application.bindings[revitCommandId.Id] = new AddInCommandBinding(revitCommandId);
        }

        public void RemoveAddInCommandBinding(RevitCommandId revitCommandId) => Application.bindings.Remove(revitCommandId.Id);

        // Revit raises this when the user activates a view; its document becomes the active one.
        public void RaiseViewActivated(View view)
        {
            Application.Activate(view.Document);
            view.Document.ActiveView = view;
            Application.viewActivated?.Invoke(this, new ViewActivatedEventArgs(view));
        }

        // Revit raises this when the user starts a command: the command's binding, if any, tells its handlers.
        public void RaiseBeforeExecuted(RevitCommandId revitCommandId)
        {
            if (Application.bindings.TryGetValue(revitCommandId.Id, out AddInCommandBinding binding))
            {
                binding.RaiseBeforeExecuted(ActiveUIDocument?.Document);
            }
        }

        // The idle step: the Idling handlers, then the handler of each raised external event, once per raise.
        public void RaiseIdling()
        {
            Application.idling?.Invoke(this, new IdlingEventArgs());
            ExternalEvent.ExecuteRaised(this);
        }
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class RevitCommandId
    {
        // The commands that can be looked up; a command's id is its place here.
        private static readonly string[] names =
        {
            "ID_EDIT_CREATE_SIMILAR", "ID_RBS_MECHANICAL_DUCT", "ID_DUCT_1LINE_PATH", "ID_RBS_MECHANICAL_FITTING",
            "ID_RBS_MECHANICAL_ACCESSORY", "ID_RBS_MECHANICAL_CONVERTTOFLEX", "ID_RBS_MECHANICAL_FLEX",
            "ID_RBS_MECHANICAL_DIFFUSER", "ID_TOGGLE_FABPART_BROWSER", "ID_FABRICATION_PART_START_MPR",
            "ID_MEP_PNID_MODELER", "ID_RBS_MECHANICAL_EQUIPMENT", "ID_RBS_PIPE_PIPE", "ID_PIPE_1LINE_PATH",
            "ID_PARALLEL_PIPES", "ID_RBS_PIPE_FITTING", "ID_RBS_PIPE_ACCESSORY", "ID_RBS_PIPE_FLEX",
            "ID_RBS_PLUMBING_FIXTURE", "ID_RBS_SPRINKLER", "ID_RBS_ELECTRICAL_WIRE", "ID_RBS_ELECTRICAL_WIRE_CHAMFER",
            "ID_RBS_ELECTRICAL_WIRE_SPLINE", "ID_RBS_CABLE_TRAY", "ID_RBS_CONDUIT", "ID_PARALLEL_CONDUIT",
            "ID_RBS_CABLETRAY_FITTING", "ID_RBS_CONDUIT_FITTING", "ID_RBS_ELECTRICAL_EQUIPMENT", "ID_RBS_ELECTRICAL_DEVICE",
            "ID_RBS_ELECTRICAL_COMMUNICATION_DEVICE", "ID_RBS_ELECTRICAL_DATA_DEVICE", "ID_RBS_ELECTRICAL_FIREALARM_DEVICE",
            "ID_RBS_ELECTRICAL_LIGHTING_DEVICE", "ID_RBS_ELECTRICAL_NURSECALL_DEVICE", "ID_RBS_ELECTRICAL_SECURITY_DEVICE",
            "ID_RBS_ELECTRICAL_TELEPHONE_DEVICE", "ID_RBS_LIGHTING_FIXTURE",
        };

        private RevitCommandId(uint id, string name)
        {
            Id = id;
            Name = name;
        }

        public uint Id { get; }

        public string Name { get; }

        public static RevitCommandId LookupCommandId(string name)
        {
            int index = Array.IndexOf(names, name);
            return index < 0 ? null : new RevitCommandId((uint)index + 1, name);
        }
    }

    public class AddInCommandBinding
    {
        internal AddInCommandBinding(RevitCommandId revitCommandId)
        {
            RevitCommandId = revitCommandId;
        }

        public RevitCommandId RevitCommandId { get; }

        public event EventHandler<BeforeExecutedEventArgs> BeforeExecuted;

        internal void RaiseBeforeExecuted(Document activeDocument)
            => BeforeExecuted?.Invoke(this, new BeforeExecutedEventArgs(RevitCommandId, activeDocument));
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
    }

    public class ExternalEvent : IDisposable
    {
        private static readonly List<ExternalEvent> raised = new List<ExternalEvent>();
        private readonly IExternalEventHandler handler;
        private bool disposed;

        private ExternalEvent(IExternalEventHandler handler)
        {
            this.handler = handler;
        }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

        public void Raise()
        {
            if (!disposed)
            {
                raised.Add(this);
            }
        }

        public void Dispose()
        {
            disposed = true;
            raised.RemoveAll(e => e == this);
        }

        internal static void ExecuteRaised(UIApplication app)
        {
            var pending = raised.ToList();
            raised.Clear();
            foreach (var e in pending)
            {
                e.handler.Execute(app);
            }
        }
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class ViewActivatedEventArgs : EventArgs
    {
        internal ViewActivatedEventArgs(View currentActiveView) { CurrentActiveView = currentActiveView; }

        public RevitAPIEventStatus Status { get; } = RevitAPIEventStatus.Succeeded;

        public View CurrentActiveView { get; }
    }

    public class IdlingEventArgs : EventArgs
    {
    }

    public class BeforeExecutedEventArgs : EventArgs
    {
        internal BeforeExecutedEventArgs(RevitCommandId commandId, Document activeDocument)
        {
            CommandId = commandId;
            ActiveDocument = activeDocument;
        }

        public RevitCommandId CommandId { get; }

        public Document ActiveDocument { get; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectSnapTypes
    {
        None = 0,
    }

    // A document's selection in the UI, and the points the user picks next, queued by the caller.
    public class Selection
    {
        private readonly Queue<XYZ> picks = new Queue<XYZ>();
        private List<ElementId> ids = new List<ElementId>();

        internal Selection() { }

        public ICollection<ElementId> GetElementIds() => new List<ElementId>(ids);

        public void SetElementIds(ICollection<ElementId> elementIds) => ids = elementIds.Distinct().ToList();

        // A null point is the user cancelling the pick.
        public void QueuePickedPoint(XYZ point) => picks.Enqueue(point);

        // Gives the next queued point; a queued cancel, or none queued, throws as the user cancelling.
        public XYZ PickPoint(ObjectSnapTypes snapSettings)
        {
            var point = picks.Count > 0 ? picks.Dequeue() : null;
            return point ?? throw new Exceptions.OperationCanceledException("The user cancelled the pick.");
        }
    }
}
