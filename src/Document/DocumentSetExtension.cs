using Autodesk.Revit.DB;
using System;
using System.Linq;
using Welvidor.RevitAPI.Element;

namespace Welvidor.RevitAPI.Document
{
    /// <summary>
    /// Extension class for DocumentSet providing utility methods for executing functions across multiple documents.
    /// </summary>
    public static class DocumentSetExtension
    {
        /// <summary>
        /// Executes a function on each document in the set.
        /// </summary>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool Execute(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, bool> func)
        {
            var res = true;
            // ToList takes a snapshot of the set. &= does not short-circuit, so func runs on every
            // document even after one returns false. An empty set gives true.
            docSet.Cast<Autodesk.Revit.DB.Document>().ToList().ForEach(doc => res &= func(doc));
            return res;
        }

        /// <summary>
        /// Executes a function on each document in the set, wrapped in a transaction.
        /// </summary>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="transactionText">The name of the transaction.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool Execute(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, bool> func, string transactionText)
        {
            var res = true;
            // Each document gets its own transaction, so a failure in one leaves commits in the
            // others in place.
            docSet.Cast<Autodesk.Revit.DB.Document>().ToList().ForEach(doc => res &= ExecuteForDoc(doc, func, transactionText));
            return res;
        }

        /// <summary>
        /// Executes a function on each document in the set until the function returns false.
        /// </summary>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="transactionText">The name of the transaction.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool ExecuteUntil(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, bool> func, string transactionText)
        {
            // Any stops at the first false, so later documents are not touched while earlier
            // commits stay. An empty set gives true.
            return !docSet.Cast<Autodesk.Revit.DB.Document>().ToList().Any(doc => !ExecuteForDoc(doc, func, transactionText));
        }

        /// <summary>
        /// Executes a function on each document in the set, passing a value.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="val">The value to pass to the function.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool Execute<T>(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, T, bool> func, T val)
        {
            var res = true;
            // No transaction is opened here, so any model change inside func needs its own.
            docSet.Cast<Autodesk.Revit.DB.Document>().ToList().ForEach(doc => res &= func(doc, val));
            return res;
        }

        /// <summary>
        /// Executes a function on each document in the set, passing a value, until the function returns false.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="val">The value to pass to the function.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool ExecuteUntil<T>(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, T, bool> func, T val)
        {
            // Stops at the first false, with no transaction.
            return !docSet.Cast<Autodesk.Revit.DB.Document>().ToList().Any(doc => !func(doc, val));
        }

        /// <summary>
        /// Executes a function on each document in the set, passing a value, wrapped in a transaction.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="val">The value to pass to the function.</param>
        /// <param name="transactionText">The name of the transaction.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool Execute<T>(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, T, bool> func, T val, string transactionText)
        {
            var res = true;
            docSet.Cast<Autodesk.Revit.DB.Document>().ToList()
                .ForEach(doc => res &= ExecuteForDoc(doc, func, val, transactionText));
            return res;
        }

        /// <summary>
        /// Executes a function on each document in the set, passing a value, wrapped in a transaction, until the function returns false.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="val">The value to pass to the function.</param>
        /// <param name="transactionText">The name of the transaction.</param>
        /// <returns>True if all executions returned true; otherwise, false.</returns>
        public static bool ExecuteUntil<T>(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, T, bool> func, T val, string transactionText)
        {
            return !docSet.Cast<Autodesk.Revit.DB.Document>().ToList()
                .Any(doc => !ExecuteForDoc(doc, func, val, transactionText));
        }

        /// <summary>
        /// Executes a function on each document in the set, passing a value, wrapped in a transaction, until any execution returns true.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="docSet">The document set.</param>
        /// <param name="func">The function to execute on each document.</param>
        /// <param name="val">The value to pass to the function.</param>
        /// <param name="transactionText">The name of the transaction.</param>
        /// <returns>True if any execution returned true; otherwise, false.</returns>
        public static bool ExecuteAnySuccess<T>(this DocumentSet docSet, Func<Autodesk.Revit.DB.Document, T, bool> func, T val, string transactionText)
        {
            var res = false;
            // |= does not short-circuit, so every document is processed even after one succeeds;
            // the result is true when at least one committed. An empty set gives false.
            docSet.Cast<Autodesk.Revit.DB.Document>().ToList()
                .ForEach(doc => res |= ExecuteForDoc(doc, func, val, transactionText));
            return res;
        }

        /// <summary>
        /// Finds a document in the set by its file path name or cloud model path.
        /// </summary>
        /// <param name="docSet">The document set.</param>
        /// <param name="filePathName">The file path name to search for.</param>
        /// <param name="cloudModelPath">The cloud model path to search for.</param>
        /// <returns>The found document or null if not found.</returns>
        public static Autodesk.Revit.DB.Document Find(this DocumentSet docSet, string filePathName, ModelPath cloudModelPath)
        {
            foreach (Autodesk.Revit.DB.Document openedDoc in docSet)
            {
                // string.Equals is ordinal and case-sensitive, so paths differing only in letter
                // case do not match. The path match is checked before the cloud match.
                if (openedDoc.PathName.Equals(filePathName))
                {
                    return openedDoc;
                }
                // Cloud matching runs only when a cloud path was passed.
                if (cloudModelPath != null && openedDoc.IsModelInCloudSafe())
                {
                    ModelPath cloudPath = openedDoc.GetCloudModelPathSafe();
                    // A match needs both the model GUID and the project GUID to agree.
                    if (cloudPath != null && cloudModelPath.GetModelGUID() == cloudPath.GetModelGUID() && cloudModelPath.GetProjectGUID() == cloudPath.GetProjectGUID())
                    {
                        return openedDoc;
                    }
                }
            }
            // Null when no open document matches by path or by cloud identity.
            return null;
        }

        private static bool ExecuteForDoc(Autodesk.Revit.DB.Document doc, Func<Autodesk.Revit.DB.Document, bool> func, string transactionText)
        {
            var res = false;
            // Disposing a started transaction that was not committed rolls it back, which happens
            // when func returns false or throws.
            using (var tr = new Transaction(doc, transactionText))
            {
                tr.Start();
                // An exception from func propagates, rolling back this document and stopping the
                // calling loop.
                res = func(doc);
                if (res)
                {
                    // Commit can end with a status other than Committed, which then counts as a
                    // failure.
                    res = tr.Commit() == Autodesk.Revit.DB.TransactionStatus.Committed;
                }
            }

            return res;
        }

        private static bool ExecuteForDoc<T>(Autodesk.Revit.DB.Document doc, Func<Autodesk.Revit.DB.Document, T, bool> func, T val, string transactionText)
        {
            var res = false;
            using (var tr = new Transaction(doc, transactionText))
            {
                tr.Start();
                // As in the non-generic overload, changes roll back unless func succeeds and the
                // commit completes.
                res = func(doc, val);
                if (res)
                {
                    res = tr.Commit() == Autodesk.Revit.DB.TransactionStatus.Committed;
                }
            }

            return res;
        }
    }
}
