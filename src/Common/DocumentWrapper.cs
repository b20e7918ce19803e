using System;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Common
{
    /// <summary>
    /// Wrapper class for working with Revit a document.
    /// </summary>
    public class DocumentWrapper : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of DocumentWrapper class.
        /// </summary>
        /// <param name="doc">The Revit document element.</param>
        public DocumentWrapper(Autodesk.Revit.DB.Document doc)
        {
            Document = doc;
            IsDocumentClosed = false;
            Transaction = null;
        }

        /// <summary>
        /// Gets a value indicating whether the document is closed.
        /// </summary>
        public bool IsDocumentClosed { get; private set; }

        /// <summary>
        /// Gets or sets the Revit associated document.
        /// </summary>
        public Autodesk.Revit.DB.Document Document { get; private set; }

        /// <summary>
        /// Gets or sets the transaction associated with the document.
        /// </summary>
        public Transaction Transaction { get; set; }

        /// <summary>
        /// Closes the document and releases all associated resources.
        /// </summary>
        public void Dispose()
        {
            // Closes without saving, so changes not saved beforehand are discarded.
            Document.Close(false);
            // After disposal Document is null and the wrapper must not be used for document work;
            // Transaction is left as it was set.
            Document = null;
            IsDocumentClosed = true;
        }
    }
}
