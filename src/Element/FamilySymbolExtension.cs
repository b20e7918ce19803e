/*
 * Finds every family instance placed from a given family symbol in that symbol's document, and can
 * narrow the list to instances whose edit permission matches a requested flag.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welvidor.RevitAPI.Element
{
    public static class FamilySymbolExtension
    {
        public static List<FamilyInstance> Instances(this FamilySymbol symbol)
        {
            if (symbol == null)
                throw new ArgumentNullException("symbol");

            // The filter matches instances of this symbol's id only; a symbol with no placed
            // instances gives an empty list.
            FamilyInstanceFilter filter = new FamilyInstanceFilter(symbol.Document, symbol.Id);
            FilteredElementCollector collector = new FilteredElementCollector(symbol.Document);
            collector.WherePasses(filter);

            return collector.ToElements().Cast<FamilyInstance>().ToList();
        }

        public static List<FamilyInstance> InstancesPermissionToEdit(this FamilySymbol symbol, bool isEditable)
        {
            if (symbol == null)
                throw new ArgumentNullException("symbol");

            List<FamilyInstance> instances = Instances(symbol);

            return instances.Where(fi => fi.Document.PermissionToEditElement(fi.Id) == isEditable).ToList();
        }
    }
}
