using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

namespace Welvidor.RevitAPI.Element
{
    /// <summary>
    /// MEP system helper methods.
    /// </summary>
    public static class MEPSystemExtension
    {
        /// <summary>
        /// Returns a list of all elements that constitute MEP system.
        /// </summary>
        /// <param name="system">MEP system object.</param>
        /// <returns>List of elements.</returns>
        /// <exception cref="ArgumentNullException">When system is null.</exception>
        public static List<Autodesk.Revit.DB.Element> ElementList(this MEPSystem system)
        {
            // Checked first, so a null system never reaches IsEmpty or Elements.
            if (system == null)
                throw new System.ArgumentNullException(nameof(system));

            var list = new List<Autodesk.Revit.DB.Element>();

            // An empty system skips Elements and returns an empty list, never null.
            if (!system.IsEmpty)
            {
                // An exception stops the loop, so the list keeps any elements already added.
                try
                {
                    foreach (Autodesk.Revit.DB.Element elem in system.Elements)
                        list.Add(elem);
                }
                catch (Autodesk.Revit.Exceptions.InvalidOperationException)
                {
                    //base elements do not contain Elements property
                }
            }

            return list;
        }
    }
}
