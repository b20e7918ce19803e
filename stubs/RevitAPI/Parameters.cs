// Stand-in for part of the Revit API (parameters, definitions, bindings, family parameters), written from this library's calls.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId,
    }

    public enum ConnectorProfileType
    {
        Invalid = -1,
        Round = 0,
        Rectangular = 1,
        Oval = 2,
    }

    public abstract class Definition
    {
        private readonly ForgeTypeId dataType;

        protected Definition(string name, ForgeTypeId dataType)
        {
            Name = name;
            this.dataType = dataType ?? new ForgeTypeId();
        }

        public string Name { get; }

        // The group the parameter is shown under; null while the definition has none.
        internal ForgeTypeId GroupTypeId { get; set; }

        public ForgeTypeId GetDataType() => dataType;

        public ForgeTypeId GetGroupTypeId()
        {
            if (GroupTypeId is null)
            {
                throw new Exceptions.ArgumentOutOfRangeException("The definition has no parameter group.");
            }
            return GroupTypeId;
        }
    }

    public class ExternalDefinition : Definition
    {
        /// <summary>
        /// Revit makes external definitions only through the definition groups of a shared
        /// parameter file and gives them no public constructor, whereas this stub builds one
        /// directly from a name, a spec and a GUID.
        /// </summary>
        public ExternalDefinition(string name, ForgeTypeId dataType, Guid guid) : base(name, dataType)
        {
            GUID = guid;
        }

        public Guid GUID { get; }
    }

    public abstract class Binding
    {
    }

    public class InstanceBinding : Binding
    {
    }

    public class BindingMap
    {
        private readonly Dictionary<Definition, Binding> bindings = new Dictionary<Definition, Binding>();

        public int Size => bindings.Count;

        public bool Contains(Definition key) => bindings.ContainsKey(key);

        public Binding get_Item(Definition key) => bindings.TryGetValue(key, out Binding b) ? b : null;

        // Adds the binding; false when the definition is bound already.
        public bool Insert(Definition key, Binding item, ForgeTypeId groupTypeId)
        {
            if (bindings.ContainsKey(key))
            {
                return false;
            }
            Bind(key, item, groupTypeId);
            return true;
        }

        // Replaces the binding of a bound definition; false when it is not bound.
        public bool ReInsert(Definition key, Binding item, ForgeTypeId groupTypeId)
        {
            if (!bindings.ContainsKey(key))
            {
                return false;
            }
            Bind(key, item, groupTypeId);
            return true;
        }

        private void Bind(Definition key, Binding item, ForgeTypeId groupTypeId)
        {
            if (key is null || item is null)
            {
                throw new Exceptions.ArgumentNullException("key or item is null.");
            }
            if (groupTypeId != null && groupTypeId.Empty())
            {
                throw new Exceptions.ArgumentException("groupTypeId is not a parameter group.");
            }
            if (groupTypeId != null)
            {
                key.GroupTypeId = groupTypeId;
            }
            bindings[key] = item;
        }
    }

    public class FamilyParameter
    {
        internal FamilyParameter(Definition definition, bool isInstance)
        {
            Definition = definition;
            IsInstance = isInstance;
        }

        public Definition Definition { get; }

        public bool IsInstance { get; }
    }

    public class FamilyManager
    {
        private class FamilyDefinition : Definition
        {
            public FamilyDefinition(string name, ForgeTypeId dataType) : base(name, dataType) { }
        }

        private readonly List<FamilyParameter> parameters = new List<FamilyParameter>();

        /// <summary>
        /// Revit returns a FamilyParameterSet here, whereas this stub hands out its own live list
        /// of the family's parameters.
        /// </summary>
        public IList<FamilyParameter> Parameters => parameters;

        public FamilyParameter AddParameter(string parameterName, ForgeTypeId groupTypeId, ForgeTypeId specTypeId, bool isInstance)
        {
            return Add(new FamilyDefinition(parameterName, specTypeId), groupTypeId, isInstance);
        }

        public FamilyParameter AddParameter(ExternalDefinition familyDefinition, ForgeTypeId groupTypeId, bool isInstance)
        {
            return Add(familyDefinition, groupTypeId, isInstance);
        }

        // A family type parameter: its value is a type of the given category.
        public FamilyParameter AddParameter(string parameterName, ForgeTypeId groupTypeId, Category familyCategory, bool isInstance)
        {
            return Add(new FamilyDefinition(parameterName, new ForgeTypeId("autodesk.revit.category.family:" + familyCategory.Name)), groupTypeId, isInstance);
        }

        public FamilyParameter ReplaceParameter(FamilyParameter currentParameter, ExternalDefinition familyDefinition, ForgeTypeId groupTypeId, bool isInstance)
        {
            int index = parameters.IndexOf(currentParameter);
            if (index < 0)
            {
                throw new Exceptions.ArgumentException("currentParameter is not a parameter of this family.");
            }
            parameters.RemoveAt(index);
            FamilyParameter replacement = Add(familyDefinition, groupTypeId, isInstance);
            parameters.Remove(replacement);
            parameters.Insert(index, replacement);
            return replacement;
        }

        private FamilyParameter Add(Definition definition, ForgeTypeId groupTypeId, bool isInstance)
        {
            if (parameters.Exists(p => p.Definition.Name == definition.Name))
            {
                throw new Exceptions.InvalidOperationException("A parameter named " + definition.Name + " exists already.");
            }
            definition.GroupTypeId = groupTypeId;
            var parameter = new FamilyParameter(definition, isInstance);
            parameters.Add(parameter);
            return parameter;
        }
    }

    public class FamilySizeTableColumn
    {
        private readonly ForgeTypeId specTypeId;

        public FamilySizeTableColumn(string name, ForgeTypeId specTypeId)
        {
            Name = name;
            this.specTypeId = specTypeId;
        }

        public string Name { get; }

        public ForgeTypeId GetSpecTypeId() => specTypeId;
    }

    public partial class InternalDefinition : Definition
    {
        public InternalDefinition(BuiltInParameter builtInParameter, ForgeTypeId dataType = null) : base(builtInParameter.ToString(), dataType)
        {
            BuiltInParameter = builtInParameter;
        }

        public InternalDefinition(string name, ForgeTypeId dataType) : base(name, dataType)
        {
            BuiltInParameter = BuiltInParameter.INVALID;
        }

        public BuiltInParameter BuiltInParameter { get; }
    }

    public partial class Parameter
    {
        private object value;

        // A parameter made with an element joins it; one made from a shared (external) definition carries
        // an internal definition of the same name, spec and group, and keeps the shared definition's GUID.
        public Parameter(Element element, Definition definition, StorageType storageType)
        {
            Element = element;
            Definition = definition is ExternalDefinition shared
                ? new InternalDefinition(shared.Name, shared.GetDataType()) { GroupTypeId = shared.GroupTypeId }
                : definition;
            guid = (definition as ExternalDefinition)?.GUID;
            StorageType = storageType;
            element?.AddParameter(this);
        }

        public Parameter(Element element, BuiltInParameter builtInParameter, StorageType storageType)
            : this(element, new InternalDefinition(builtInParameter), storageType)
        {
        }

        // A value the element computes (the type id); it belongs to no element's list.
        internal Parameter(Definition definition, ElementId value)
        {
            Definition = definition;
            StorageType = StorageType.ElementId;
            this.value = value;
        }

        public Element Element { get; }

        public Definition Definition { get; }

        public StorageType StorageType { get; }

        public bool IsReadOnly { get; set; }

        public bool HasValue => value != null;

        /// <summary>
        /// Here a parameter made from a shared definition or a named definition gets an id built
        /// from BuiltInParameter.INVALID. In Revit, such a parameter has the id of its parameter
        /// element.
        /// </summary>
        public ElementId Id => Definition is InternalDefinition d ? new ElementId(d.BuiltInParameter) : ElementId.InvalidElementId;

        public double AsDouble() => value is double d ? d : 0.0;

        public int AsInteger() => value is int i ? i : 0;

        public string AsString() => value as string;

        public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;

        public bool Set(double value) => Store(StorageType.Double, value);

        public bool Set(int value) => Store(StorageType.Integer, value);

        public bool Set(string value) => Store(StorageType.String, value);

        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        // The unit the document shows this parameter's value in.
        public ForgeTypeId GetUnitTypeId()
        {
            if (StorageType != StorageType.Double || !UnitUtils.IsMeasurableSpec(Definition.GetDataType()))
            {
                throw new Exceptions.InvalidOperationException("The parameter has no unit.");
            }
            return Element.Document.GetUnits().GetFormatOptions(Definition.GetDataType()).GetUnitTypeId();
        }

        // False when the value is not of the parameter's storage type.
        private bool Store(StorageType type, object newValue)
        {
            // Revit throws when a value is set outside an open transaction. This stub makes no
            // such check and stores the value at any time.
            if (IsReadOnly)
            {
                throw new Exceptions.InvalidOperationException("The parameter is read-only.");
            }
            if (type != StorageType)
            {
                return false;
            }
            value = newValue;
            return true;
        }
    }
}
