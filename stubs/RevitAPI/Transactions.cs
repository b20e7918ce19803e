// Stand-in for part of the Revit API (transactions and transaction groups), written from this library's calls.
// A document keeps a stack of open transaction scopes; each records the elements added and deleted in it,
// so rolling back takes the added ones out and puts the deleted ones back.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's enum has more members, such as Pending and Error, which this stub never gives.
    /// </summary>
    public enum TransactionStatus
    {
        Uninitialized = 0,
        Started = 1,
        RolledBack = 2,
        Committed = 3,
    }

    public partial class Document
    {
        private readonly List<TransactionScope> openScopes = new List<TransactionScope>();
        private bool undoing;

        public bool IsModifiable => openScopes.Exists(s => s.IsTransaction);

        internal void OpenScope(TransactionScope scope)
        {
            if (IsModifiable)
            {
                throw new Exceptions.InvalidOperationException("A transaction is already open in this document.");
            }
            openScopes.Add(scope);
        }

        internal bool IsInnermost(TransactionScope scope) => openScopes.Count > 0 && openScopes[openScopes.Count - 1] == scope;

        // Ends the innermost open scope.
        internal void CloseScope(TransactionScope scope, bool commit)
        {
            openScopes.RemoveAt(openScopes.Count - 1);
            if (commit)
            {
                if (openScopes.Count > 0)
                {
                    openScopes[openScopes.Count - 1].Changes.AddRange(scope.Changes);
                }
                return;
            }
            // Only elements added or removed are put back here. Other edits made while the scope
            // was open, such as a category's line weight or a view's overrides, stay as they are,
            // whereas a Revit rollback undoes every change.
            undoing = true;
            for (int i = scope.Changes.Count - 1; i >= 0; i--)
            {
                (Element element, bool added) = scope.Changes[i];
                if (added && element.IsValidObject)
                {
                    Remove(element);
                }
                else if (!added && !element.IsValidObject)
                {
                    Add(element);
                }
            }
            undoing = false;
        }

        partial void OnAdded(Element element) => Record(element, true);

        partial void OnRemoved(Element element) => Record(element, false);

        private void Record(Element element, bool added)
        {
            if (openScopes.Count > 0 && !undoing)
            {
                openScopes[openScopes.Count - 1].Changes.Add((element, added));
            }
        }
    }

    // What Transaction and TransactionGroup share: a name, a status, and the changes made while open.
    public abstract class TransactionScope : IDisposable
    {
        private readonly Document document;
        private string name;
        private TransactionStatus status = TransactionStatus.Uninitialized;

        protected TransactionScope(Document document, string name)
        {
            this.document = document ?? throw new Exceptions.ArgumentNullException("document is null.");
            this.name = name ?? string.Empty;
        }

        public bool IsValidObject { get; private set; } = true;

        internal List<(Element, bool)> Changes { get; } = new List<(Element, bool)>();

        internal abstract bool IsTransaction { get; }

        public string GetName() => name;

        public void SetName(string name) => this.name = name;

        public TransactionStatus GetStatus() => status;

        public bool HasStarted() => status != TransactionStatus.Uninitialized;

        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

        public TransactionStatus Start() => Start(name);

        public TransactionStatus Start(string name)
        {
            if (status != TransactionStatus.Uninitialized)
            {
                throw new Exceptions.InvalidOperationException("It has been started already.");
            }
            if (string.IsNullOrEmpty(name) && IsTransaction)
            {
                throw new Exceptions.InvalidOperationException("A transaction needs a name.");
            }
            this.name = name;
            document.OpenScope(this);
            return status = TransactionStatus.Started;
        }

        /// <summary>
        /// Revit regenerates the document and runs failure handling on commit, but this stub only
        /// closes the scope and passes its changes up.
        /// </summary>
        public TransactionStatus Commit() => End(true);

        public TransactionStatus RollBack() => End(false);

        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
            IsValidObject = false;
        }

        protected TransactionStatus End(bool commit)
        {
            if (status != TransactionStatus.Started)
            {
                throw new Exceptions.InvalidOperationException("It has not been started, or has ended.");
            }
            // One opened inside it and still open keeps it from ending: it stays started.
            if (!document.IsInnermost(this))
            {
                return status;
            }
            document.CloseScope(this, commit);
            return status = commit ? TransactionStatus.Committed : TransactionStatus.RolledBack;
        }
    }

    public class Transaction : TransactionScope
    {
        public Transaction(Document document) : base(document, null) { }

        public Transaction(Document document, string name) : base(document, name) { }

        internal override bool IsTransaction => true;
    }

    public class TransactionGroup : TransactionScope
    {
        public TransactionGroup(Document document) : base(document, null) { }

        public TransactionGroup(Document document, string name) : base(document, name) { }

        internal override bool IsTransaction => false;

        // Merges the group's transactions into one; as Commit here.
        public TransactionStatus Assimilate() => End(true);
    }
}
