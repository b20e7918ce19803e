// Stand-in for part of the Revit API (worksharing, worksets, model paths, cloud models, IFC and export ids),
// written from this library's calls. A workshared document's central path is its path when worksharing was
// enabled: saving it elsewhere later makes it a local copy; element owners are kept per element.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        /// <summary>
        /// The default is the operating-system login name, whereas in Revit this is the user name
        /// set in Revit, which need not match it.
        /// </summary>
        public string Username { get; set; } = Environment.UserName;
    }
}

namespace Autodesk.Revit.DB
{
    public class WorksetId : IEquatable<WorksetId>
    {
        public static readonly WorksetId InvalidWorksetId = new WorksetId(-1);

        public WorksetId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public bool Equals(WorksetId other) => !(other is null) && IntegerValue == other.IntegerValue;

        public override bool Equals(object obj) => Equals(obj as WorksetId);

        public override int GetHashCode() => IntegerValue;

        public static bool operator ==(WorksetId a, WorksetId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(WorksetId a, WorksetId b) => !(a == b);

        public override string ToString() => IntegerValue.ToString();
    }

    public enum WorksetKind
    {
        UserWorkset = 1,
        ViewWorkset = 4,
    }

    public enum CheckoutStatus
    {
        OwnedByCurrentUser = 0,
        OwnedByOtherUser = 1,
        NotOwned = 2,
    }

    public class Workset
    {
        private Workset(WorksetId id, string name, WorksetKind kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public WorksetId Id { get; }

        public string Name { get; }

        public WorksetKind Kind { get; }

        public bool IsOpen { get; set; } = true;

        // A new user workset of a workshared document.
        public static Workset Create(Document document, string name)
        {
            if (!document.IsWorkshared)
            {
                throw new Exceptions.InvalidOperationException("The document is not workshared.");
            }
            // No name check is made here, so a duplicate name gives a second workset with that
            // name, unlike Revit, which throws an ArgumentException for a workset name that is not
            // unique.
            return document.AddWorkset(name, WorksetKind.UserWorkset);
        }

        internal static Workset Make(int id, string name, WorksetKind kind) => new Workset(new WorksetId(id), name, kind);
    }

    public class WorksetTable
    {
        private readonly Document document;

        internal WorksetTable(Document document)
        {
            this.document = document;
        }

        public WorksetId GetActiveWorksetId() => document.ActiveWorksetId;

        public void SetActiveWorksetId(WorksetId worksetId) => document.ActiveWorksetId = worksetId;

    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private readonly Document document;
        private WorksetKind? kind;

        public FilteredWorksetCollector(Document document)
        {
            this.document = document;
        }

        public FilteredWorksetCollector OfKind(WorksetKind worksetKind)
        {
            kind = worksetKind;
            return this;
        }

        public IEnumerator<Workset> GetEnumerator() => document.Worksets.Where(w => kind == null || w.Kind == kind).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ModelPath
    {
        private readonly string path;
        private readonly Guid projectGuid;
        private readonly Guid modelGuid;

        internal ModelPath(string path, Guid projectGuid = default, Guid modelGuid = default)
        {
            this.path = path ?? string.Empty;
            this.projectGuid = projectGuid;
            this.modelGuid = modelGuid;
        }

        public bool Empty => path.Length == 0;

        public Guid GetModelGUID() => modelGuid;

        public Guid GetProjectGUID() => projectGuid;

        public int Compare(ModelPath other) => string.Compare(path, other?.path, StringComparison.OrdinalIgnoreCase);

        internal string UserVisiblePath => path;
    }

    public static class ModelPathUtils
    {
        public static ModelPath ConvertUserVisiblePathToModelPath(string userVisiblePath) => new ModelPath(userVisiblePath);

        public static string ConvertModelPathToUserVisiblePath(ModelPath path) => path.UserVisiblePath;

        public static ModelPath ConvertCloudGUIDsToCloudPath(string region, Guid projectGuid, Guid modelGuid)
        {
            return new ModelPath("Autodesk Docs://" + region + "/" + projectGuid + "/" + modelGuid, projectGuid, modelGuid);
        }
    }

    public static class WorksharingUtils
    {
        // A document that is not workshared answers NotOwned.
        public static CheckoutStatus GetCheckoutStatus(Document document, ElementId elementId, out string owner)
        {
            owner = document.IsWorkshared ? document.OwnerOf(elementId) : string.Empty;
            if (owner.Length == 0)
            {
                return CheckoutStatus.NotOwned;
            }
            return owner == document.Application.Username ? CheckoutStatus.OwnedByCurrentUser : CheckoutStatus.OwnedByOtherUser;
        }

        // Takes the elements for the current user; those another user owns stay theirs. Gives the ids taken.
        public static ICollection<ElementId> CheckoutElements(Document document, ICollection<ElementId> elementIds)
        {
            return document.Checkout(elementIds, document.Application.Username);
        }
    }

    public partial class Document
    {
        private readonly Dictionary<ElementId, string> owners = new Dictionary<ElementId, string>();
        private readonly List<Workset> worksets = new List<Workset>();
        private string centralPath;
        private ModelPath cloudPath;

        public bool IsWorkshared => centralPath != null;

        public bool IsModelInCloud => cloudPath != null;

        // Saved and not central: a local copy. Neither saved nor local: an unsaved central model.
        private bool IsCentralModel => IsWorkshared && centralPath.Length > 0 && string.Equals(centralPath, PathName, StringComparison.OrdinalIgnoreCase);

        private bool IsLocalModel => IsWorkshared && centralPath.Length > 0 && !IsCentralModel;

        internal IList<Workset> Worksets => worksets;

        internal WorksetId ActiveWorksetId { get; set; } = WorksetId.InvalidWorksetId;

        public void EnableWorksharing(string worksetNameGridLevel, string worksetName)
        {
            if (IsWorkshared)
            {
                throw new Exceptions.InvalidOperationException("The document is workshared already.");
            }
            centralPath = PathName;
            AddWorkset(worksetNameGridLevel, WorksetKind.UserWorkset);
            ActiveWorksetId = AddWorkset(worksetName, WorksetKind.UserWorkset).Id;
        }

        public ModelPath GetWorksharingCentralModelPath()
        {
            if (!IsWorkshared)
            {
                throw new Exceptions.InvalidOperationException("The document is not workshared.");
            }
            return new ModelPath(centralPath);
        }

        public WorksetTable GetWorksetTable() => new WorksetTable(this);

        public void SaveAsCloudModel(Guid accountId, Guid projectId, string folderId, string modelName)
        {
            // This stub only records paths: accountId is ignored, the region is fixed and each
            // call makes a new model GUID, whereas Revit uploads the model into the given
            // account's project folder.
            cloudPath = ModelPathUtils.ConvertCloudGUIDsToCloudPath("US", projectId, Guid.NewGuid());
            PathName = "Autodesk Docs://" + folderId + "/" + modelName + ".rvt";
        }

        public ModelPath GetCloudModelPath()
        {
            if (cloudPath == null)
            {
                throw new Exceptions.InvalidOperationException("The document is not a cloud model.");
            }
            return cloudPath;
        }

        internal Workset AddWorkset(string name, WorksetKind kind)
        {
            Workset workset = Workset.Make(worksets.Count + 1, name, kind);
            worksets.Add(workset);
            return workset;
        }

        internal string OwnerOf(ElementId id) => owners.TryGetValue(id, out string owner) ? owner : string.Empty;

        internal ICollection<ElementId> Checkout(ICollection<ElementId> ids, string user)
        {
            var taken = ids.Where(id => OwnerOf(id).Length == 0 || OwnerOf(id) == user).ToList();
            taken.ForEach(id => owners[id] = user);
            return taken;
        }
    }

    public partial class Element
    {
        public WorksetId WorksetId { get; set; } = WorksetId.InvalidWorksetId;
    }

    public static class ExportUtils
    {
        // A Guid derived from the element's unique id, the same for the element each time.
        public static Guid GetExportId(Document document, ElementId id)
        {
            Element element = document.GetElement(id);
            string key = element?.UniqueId ?? document.ProjectGuid + "/" + id.IntegerValue;
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key)));
            }
        }

        public static Guid GetGBXMLDocumentId(Document document) => document.ProjectGuid;
    }

    public partial class Document
    {
        internal Guid ProjectGuid => new Guid(episode);
    }
}

namespace Autodesk.Revit.DB.IFC
{
    public enum IFCProjectLevelGUIDType
    {
        Project = 0,
        Site = 1,
    }

    public static class ExporterIFCUtils
    {
        // The IFC GUID stored in the project information's IFC_PROJECT_GUID/IFC_SITE_GUID/IFC_BUILDING_GUID
        // parameter; empty when there is none.
        public static string CreateProjectLevelGUID(Document document, IFCProjectLevelGUIDType guidType)
        {
            BuiltInParameter bip = guidType == IFCProjectLevelGUIDType.Project ? BuiltInParameter.IFC_PROJECT_GUID
                : guidType == IFCProjectLevelGUIDType.Site ? BuiltInParameter.IFC_SITE_GUID : BuiltInParameter.IFC_BUILDING_GUID;
            return document.ProjectInformation?.get_Parameter(bip)?.AsString() ?? string.Empty;
        }
    }
}
