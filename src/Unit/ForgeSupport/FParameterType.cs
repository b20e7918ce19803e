/*
 * Maps between three keys for a Revit parameter data type: a short text name, an integer value and
 * a ForgeTypeId spec, and also reports the StorageType that holds such a parameter's value. The
 * static constructor builds one fixed table of ValueInfo records and indexes each record in three
 * dictionaries, keyed by name, by id and by integer, so a record can be reached from any of its
 * keys. Every public lookup reads those dictionaries, and no code here changes them after
 * construction. Lookups that return a value throw ArgumentException for a null key and
 * InvalidOperationException for an unknown key, while IsKnownId returns false in both cases.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit.ForgeSupport
{
    /*
     * IN THE SAAS REVIT 2023 REPOSITORIES THE INTERFACE TO BE IMPLEMENTED IS "Autodesk.Revit.DB.ForgeTypeId"
     */

    /// <summary>
    /// Provides conversion methods for obtaining the ForgeTypeId from the former ParameterType and vice versa.
    /// </summary>
    public static class FParameterType
    {
        /// <summary>
        /// Container for information concerning ParameterTypes. Only used within FParameterType class.
        /// </summary>
        public class ValueInfo
        {
            /// <summary>
            /// The table key used by mapByName. The constructor rejects null or empty names, so no
            /// record can have an empty name.
            /// </summary>
            private string name;
            /// <summary>
            /// The integer key used by mapByValue, for example 4 for the "Length" record. The
            /// constructor accepts any int, including 0 for the "Invalid" record.
            /// </summary>
            private int enumValue;
            /// <summary>
            /// The ForgeTypeId key used by mapById. It is never null once construction succeeds.
            /// </summary>
            private ForgeTypeId id;
            /// <summary>
            /// Not checked by the constructor. The table sets it to None, Integer, ElementId,
            /// String or Double, depending on the entry.
            /// </summary>
            private StorageType storageType;

            /// <summary>
            /// Validates the two reference inputs before storing anything, so a rejected call
            /// leaves no partly filled record.
            /// </summary>
            public ValueInfo(string name, int enumValue, ForgeTypeId id, StorageType storageType)
            {
                // An empty name is rejected as well as a null one, so name-based lookups never
                // match an empty string.
                if (string.IsNullOrEmpty(name))
                {
                    throw new ArgumentException("name is null or empty");
                }

                // Only the id is checked for null. The integer and the StorageType are value types
                // and are stored as given.
                if (id == null)
                {
                    throw new ArgumentException("id is null");
                }

                // All four fields are set only here and are exposed through read-only properties,
                // so a record cannot change after it is built.
                this.name = name;
                this.enumValue = enumValue;
                this.id = id;
                this.storageType = storageType;
            }

            /// <summary>
            /// Read by the static constructor as the mapByValue key, and returned by both GetValue
            /// overloads.
            /// </summary>
            public int Value
            {
                get { return enumValue; }
            }

            public string Name
            {
                get { return name; }
            }

            /// <summary>
            /// Read by the static constructor as the mapById key, and returned by both GetId
            /// overloads.
            /// </summary>
            public ForgeTypeId Id
            {
                get { return id; }
            }

            /// <summary>
            /// Returned by GetStorageType, for example StorageType.ElementId for the "Material"
            /// record.
            /// </summary>
            public StorageType StorageType
            {
                get { return storageType; }
            }
        }

        /// <summary>
        /// The map containing unit type ids and their parameter type names.
        /// </summary>
        private static Dictionary<string, ValueInfo> mapByName;
        /// <summary>
        /// Keyed by ForgeTypeId through the dictionary's default comparer for that type. A lookup
        /// succeeds only when the passed id is equal to a stored id under that comparison.
        /// </summary>
        private static Dictionary<ForgeTypeId, ValueInfo> mapById;
        /// <summary>
        /// Keyed by the integer stored in each record. GetId(int) is the only method that reads it.
        /// </summary>
        private static Dictionary<int, ValueInfo> mapByValue;

        /// <summary>
        /// Runs once, before the first use of any static member of FParameterType. If any line here
        /// throws, for example on a duplicate key, the runtime wraps the error in a
        /// TypeInitializationException, and every later use of the class fails the same way.
        /// </summary>
        static FParameterType()
        {
            // Each entry pairs a name, an integer, a spec id and a storage type. The first few ids
            // pass through GetTypeId, which returns its argument unchanged. Names, integers and
            // ids must each be unique across the array, because the loop below adds each one with
            // Dictionary.Add.
            ValueInfo[] valueEntries = new ValueInfo[] {
        new ValueInfo("Invalid", 0, ForgeTypeIds.INVALID_VALUE, StorageType.None),
        new ValueInfo("YesNo", 10, GetTypeId(SpecTypeId.Boolean.YesNo), StorageType.Integer),
        new ValueInfo("Integer", 2, GetTypeId(SpecTypeId.Int.Integer), StorageType.Integer),
        new ValueInfo("NumberOfPoles", 15, GetTypeId(SpecTypeId.Int.NumberOfPoles), StorageType.Integer),
        new ValueInfo("Image", 19, GetTypeId(SpecTypeId.Reference.Image), StorageType.ElementId),
        new ValueInfo("LoadClassification", 18, GetTypeId(SpecTypeId.Reference.LoadClassification), StorageType.ElementId),
        new ValueInfo("Material", 9, GetTypeId(SpecTypeId.Reference.Material), StorageType.ElementId),
        new ValueInfo("MultilineText", 20, GetTypeId(SpecTypeId.String.MultilineText), StorageType.String),
        new ValueInfo("Text", 1, GetTypeId(SpecTypeId.String.Text), StorageType.String),
        new ValueInfo("URL", 8, GetTypeId(SpecTypeId.String.Url), StorageType.String),
        new ValueInfo("Number", 3, SpecTypeId.Number, StorageType.Double),
        new ValueInfo("Length", 4, SpecTypeId.Length, StorageType.Double),
        new ValueInfo("Area", 5, SpecTypeId.Area, StorageType.Double),
        new ValueInfo("Volume", 6, SpecTypeId.Volume, StorageType.Double),
        new ValueInfo("Angle", 7, SpecTypeId.Angle, StorageType.Double),
        new ValueInfo("Force", 11, SpecTypeId.Force, StorageType.Double),
        new ValueInfo("LinearForce", 12, SpecTypeId.LinearForce, StorageType.Double),
        new ValueInfo("AreaForce", 13, SpecTypeId.AreaForce, StorageType.Double),
        new ValueInfo("Moment", 14, SpecTypeId.Moment, StorageType.Double),
        new ValueInfo("HVACDensity", 107, SpecTypeId.HvacDensity, StorageType.Double),
        new ValueInfo("HVACEnergy", 108, SpecTypeId.HvacEnergy, StorageType.Double),
        new ValueInfo("HVACFriction", 109, SpecTypeId.HvacFriction, StorageType.Double),
        new ValueInfo("HVACPower", 110, SpecTypeId.HvacPower, StorageType.Double),
        new ValueInfo("HVACPowerDensity", 111, SpecTypeId.HvacPowerDensity, StorageType.Double),
        new ValueInfo("HVACPressure", 112, SpecTypeId.HvacPressure, StorageType.Double),
        new ValueInfo("HVACTemperature", 113, SpecTypeId.HvacTemperature, StorageType.Double),
        new ValueInfo("HVACVelocity", 114, SpecTypeId.HvacVelocity, StorageType.Double),
        new ValueInfo("HVACAirflow", 115, SpecTypeId.AirFlow, StorageType.Double),
        new ValueInfo("HVACDuctSize", 116, SpecTypeId.DuctSize, StorageType.Double),
        new ValueInfo("HVACCrossSection", 117, SpecTypeId.CrossSection, StorageType.Double),
        new ValueInfo("HVACHeatGain", 118, SpecTypeId.HeatGain, StorageType.Double),
        new ValueInfo("ElectricalCurrent", 119, SpecTypeId.Current, StorageType.Double),
        new ValueInfo("ElectricalPotential", 120, SpecTypeId.ElectricalPotential, StorageType.Double),
        new ValueInfo("ElectricalFrequency", 121, SpecTypeId.ElectricalFrequency, StorageType.Double),
        new ValueInfo("ElectricalIlluminance", 122, SpecTypeId.Illuminance, StorageType.Double),
        new ValueInfo("ElectricalLuminousFlux", 123, SpecTypeId.LuminousFlux, StorageType.Double),
        new ValueInfo("ElectricalPower", 124, SpecTypeId.ElectricalPower, StorageType.Double),
        new ValueInfo("HVACRoughness", 125, SpecTypeId.HvacRoughness, StorageType.Double),
        new ValueInfo("ElectricalApparentPower", 134, SpecTypeId.ApparentPower, StorageType.Double),
        new ValueInfo("ElectricalPowerDensity", 135, SpecTypeId.ElectricalPowerDensity, StorageType.Double),
        new ValueInfo("PipingDensity", 136, SpecTypeId.PipingDensity, StorageType.Double),
        new ValueInfo("PipingFlow", 137, SpecTypeId.Flow, StorageType.Double),
        new ValueInfo("PipingFriction", 138, SpecTypeId.PipingFriction, StorageType.Double),
        new ValueInfo("PipingPressure", 139, SpecTypeId.PipingPressure, StorageType.Double),
        new ValueInfo("PipingTemperature", 140, SpecTypeId.PipingTemperature, StorageType.Double),
        new ValueInfo("PipingVelocity", 141, SpecTypeId.PipingVelocity, StorageType.Double),
        new ValueInfo("PipingViscosity", 142, SpecTypeId.PipingViscosity, StorageType.Double),
        new ValueInfo("PipeSize", 143, SpecTypeId.PipeSize, StorageType.Double),
        new ValueInfo("PipingRoughness", 144, SpecTypeId.PipingRoughness, StorageType.Double),
        new ValueInfo("Stress", 145, SpecTypeId.Stress, StorageType.Double),
        new ValueInfo("UnitWeight", 146, SpecTypeId.UnitWeight, StorageType.Double),
        new ValueInfo("ThermalExpansion", 147, SpecTypeId.ThermalExpansionCoefficient, StorageType.Double),
        new ValueInfo("LinearMoment", 148, SpecTypeId.LinearMoment, StorageType.Double),
        new ValueInfo("ForcePerLength", 150, SpecTypeId.PointSpringCoefficient, StorageType.Double),
        new ValueInfo("ForceLengthPerAngle", 151, SpecTypeId.RotationalPointSpringCoefficient, StorageType.Double),
        new ValueInfo("LinearForcePerLength", 152, SpecTypeId.LineSpringCoefficient, StorageType.Double),
        new ValueInfo("LinearForceLengthPerAngle", 153, SpecTypeId.RotationalLineSpringCoefficient, StorageType.Double),
        new ValueInfo("AreaForcePerLength", 154, SpecTypeId.AreaSpringCoefficient, StorageType.Double),
        new ValueInfo("PipingVolume", 155, SpecTypeId.PipingVolume, StorageType.Double),
        new ValueInfo("HVACViscosity", 156, SpecTypeId.HvacViscosity, StorageType.Double),
        new ValueInfo("HVACCoefficientOfHeatTransfer", 157, SpecTypeId.HeatTransferCoefficient, StorageType.Double),
        new ValueInfo("HVACAirflowDensity", 158, SpecTypeId.AirFlowDensity, StorageType.Double),
        new ValueInfo("Slope", 159, SpecTypeId.Slope, StorageType.Double),
        new ValueInfo("HVACCoolingLoad", 160, SpecTypeId.CoolingLoad, StorageType.Double),
        new ValueInfo("HVACCoolingLoadDividedByArea", 161, SpecTypeId.CoolingLoadDividedByArea, StorageType.Double),
        new ValueInfo("HVACCoolingLoadDividedByVolume", 162, SpecTypeId.CoolingLoadDividedByVolume, StorageType.Double),
        new ValueInfo("HVACHeatingLoad", 163, SpecTypeId.HeatingLoad, StorageType.Double),
        new ValueInfo("HVACHeatingLoadDividedByArea", 164, SpecTypeId.HeatingLoadDividedByArea, StorageType.Double),
        new ValueInfo("HVACHeatingLoadDividedByVolume", 165, SpecTypeId.HeatingLoadDividedByVolume, StorageType.Double),
        new ValueInfo("HVACAirflowDividedByVolume", 166, SpecTypeId.AirFlowDividedByVolume, StorageType.Double),
        new ValueInfo("HVACAirflowDividedByCoolingLoad", 167, SpecTypeId.AirFlowDividedByCoolingLoad, StorageType.Double),
        new ValueInfo("HVACAreaDividedByCoolingLoad", 168, SpecTypeId.AreaDividedByCoolingLoad, StorageType.Double),
        new ValueInfo("WireSize", 169, SpecTypeId.WireDiameter, StorageType.Double),
        new ValueInfo("HVACSlope", 170, SpecTypeId.HvacSlope, StorageType.Double),
        new ValueInfo("PipingSlope", 171, SpecTypeId.PipingSlope, StorageType.Double),
        new ValueInfo("Currency", 172, SpecTypeId.Currency, StorageType.Double),
        new ValueInfo("ElectricalEfficacy", 173, SpecTypeId.Efficacy, StorageType.Double),
        new ValueInfo("ElectricalWattage", 174, SpecTypeId.Wattage, StorageType.Double),
        new ValueInfo("ColorTemperature", 175, SpecTypeId.ColorTemperature, StorageType.Double),
        new ValueInfo("ElectricalLuminousIntensity", 177, SpecTypeId.LuminousIntensity, StorageType.Double),
        new ValueInfo("ElectricalLuminance", 178, SpecTypeId.Luminance, StorageType.Double),
        new ValueInfo("HVACAreaDividedByHeatingLoad", 179, SpecTypeId.AreaDividedByHeatingLoad, StorageType.Double),
        new ValueInfo("HVACFactor", 180, SpecTypeId.Factor, StorageType.Double),
        new ValueInfo("ElectricalTemperature", 181, SpecTypeId.ElectricalTemperature, StorageType.Double),
        new ValueInfo("ElectricalCableTraySize", 182, SpecTypeId.CableTraySize, StorageType.Double),
        new ValueInfo("ElectricalConduitSize", 183, SpecTypeId.ConduitSize, StorageType.Double),
        new ValueInfo("ReinforcementVolume", 184, SpecTypeId.ReinforcementVolume, StorageType.Double),
        new ValueInfo("ReinforcementLength", 185, SpecTypeId.ReinforcementLength, StorageType.Double),
        new ValueInfo("ElectricalDemandFactor", 186, SpecTypeId.DemandFactor, StorageType.Double),
        new ValueInfo("HVACDuctInsulationThickness", 187, SpecTypeId.DuctInsulationThickness, StorageType.Double),
        new ValueInfo("HVACDuctLiningThickness", 188, SpecTypeId.DuctLiningThickness, StorageType.Double),
        new ValueInfo("PipeInsulationThickness", 189, SpecTypeId.PipeInsulationThickness, StorageType.Double),
        new ValueInfo("HVACThermalResistance", 190, SpecTypeId.ThermalResistance, StorageType.Double),
        new ValueInfo("HVACThermalMass", 191, SpecTypeId.ThermalMass, StorageType.Double),
        new ValueInfo("Acceleration", 192, SpecTypeId.Acceleration, StorageType.Double),
        new ValueInfo("BarDiameter", 193, SpecTypeId.BarDiameter, StorageType.Double),
        new ValueInfo("CrackWidth", 194, SpecTypeId.CrackWidth, StorageType.Double),
        new ValueInfo("DisplacementDeflection", 195, SpecTypeId.Displacement, StorageType.Double),
        new ValueInfo("Energy", 196, SpecTypeId.Energy, StorageType.Double),
        new ValueInfo("StructuralFrequency", 197, SpecTypeId.StructuralFrequency, StorageType.Double),
        new ValueInfo("Mass", 198, SpecTypeId.Mass, StorageType.Double),
        new ValueInfo("MassPerUnitLength", 199, SpecTypeId.MassPerUnitLength, StorageType.Double),
        new ValueInfo("MomentOfInertia", 200, SpecTypeId.MomentOfInertia, StorageType.Double),
        new ValueInfo("SurfaceArea", 201, SpecTypeId.SurfaceAreaPerUnitLength, StorageType.Double),
        new ValueInfo("Period", 202, SpecTypeId.Period, StorageType.Double),
        new ValueInfo("Pulsation", 203, SpecTypeId.Pulsation, StorageType.Double),
        new ValueInfo("ReinforcementArea", 204, SpecTypeId.ReinforcementArea, StorageType.Double),
        new ValueInfo("ReinforcementAreaPerUnitLength", 205, SpecTypeId.ReinforcementAreaPerUnitLength, StorageType.Double),
        new ValueInfo("ReinforcementCover", 206, SpecTypeId.ReinforcementCover, StorageType.Double),
        new ValueInfo("ReinforcementSpacing", 207, SpecTypeId.ReinforcementSpacing, StorageType.Double),
        new ValueInfo("Rotation", 208, SpecTypeId.Rotation, StorageType.Double),
        new ValueInfo("SectionArea", 209, SpecTypeId.SectionArea, StorageType.Double),
        new ValueInfo("SectionDimension", 210, SpecTypeId.SectionDimension, StorageType.Double),
        new ValueInfo("SectionModulus", 211, SpecTypeId.SectionModulus, StorageType.Double),
        new ValueInfo("SectionProperty", 212, SpecTypeId.SectionProperty, StorageType.Double),
        new ValueInfo("StructuralVelocity", 213, SpecTypeId.StructuralVelocity, StorageType.Double),
        new ValueInfo("WarpingConstant", 214, SpecTypeId.WarpingConstant, StorageType.Double),
        new ValueInfo("Weight", 215, SpecTypeId.Weight, StorageType.Double),
        new ValueInfo("WeightPerUnitLength", 216, SpecTypeId.WeightPerUnitLength, StorageType.Double),
        new ValueInfo("HVACThermalConductivity", 217, SpecTypeId.ThermalConductivity, StorageType.Double),
        new ValueInfo("HVACSpecificHeat", 218, SpecTypeId.SpecificHeat, StorageType.Double),
        new ValueInfo("HVACSpecificHeatOfVaporization", 219, SpecTypeId.SpecificHeatOfVaporization, StorageType.Double),
        new ValueInfo("HVACPermeability", 220, SpecTypeId.Permeability, StorageType.Double),
        new ValueInfo("ElectricalResistivity", 221, SpecTypeId.ElectricalResistivity, StorageType.Double),
        new ValueInfo("MassDensity", 222, SpecTypeId.MassDensity, StorageType.Double),
        new ValueInfo("MassPerUnitArea", 223, SpecTypeId.MassPerUnitArea, StorageType.Double),
        new ValueInfo("PipeDimension", 224, SpecTypeId.PipeDimension, StorageType.Double),
        new ValueInfo("PipeMass", 225, SpecTypeId.PipingMass, StorageType.Double),
        new ValueInfo("PipeMassPerUnitLength", 226, SpecTypeId.PipeMassPerUnitLength, StorageType.Double),
        new ValueInfo("HVACTemperatureDifference", 227, SpecTypeId.HvacTemperatureDifference, StorageType.Double),
        new ValueInfo("PipingTemperatureDifference", 228, SpecTypeId.PipingTemperatureDifference, StorageType.Double),
        new ValueInfo("ElectricalTemperatureDifference", 229, SpecTypeId.ElectricalTemperatureDifference, StorageType.Double),
        new ValueInfo("TimeInterval", 230, SpecTypeId.Time, StorageType.Double),
        new ValueInfo("Speed", 231, SpecTypeId.Speed, StorageType.Double),
        new ValueInfo("Stationing", 232, SpecTypeId.Stationing, StorageType.Double),
        new ValueInfo("HeatCapacityPerArea", 100001, SpecTypeId.HeatCapacityPerArea, StorageType.Double),
        new ValueInfo("FillPattern", 101001, SpecTypeId.Reference.FillPattern, StorageType.ElementId),
        new ValueInfo("ApparentPowerDensity", 101002, SpecTypeId.ApparentPowerDensity, StorageType.Double),
        };

            // The three dictionaries are created fresh here and fully filled before the
            // constructor returns, so no lookup method can see a partly filled map.
            mapByName = new Dictionary<string, ValueInfo>();
            mapById = new Dictionary<ForgeTypeId, ValueInfo>();
            mapByValue = new Dictionary<int, ValueInfo>();
            // Each record goes into all three maps, so the maps share the same ValueInfo
            // instances. A record found by name is the same object found by its id or its integer.
            foreach (ValueInfo info in valueEntries)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key. A repeated name, id
                // or integer in the table therefore stops type initialization instead of silently
                // replacing an earlier entry.
                mapByName.Add(info.Name, info);
                mapById.Add(info.Id, info);
                mapByValue.Add(info.Value, info);
            }
        }

        /// <summary>
        /// Checks if a parameter type with the command name exists
        /// </summary>
        /// <param name="name">The command name</param>
        public static bool IsKnownName(string name)
        {
            // A null name throws, but an empty string does not. An empty name simply returns
            // false, because the constructor stores no record with an empty name.
            if (name == null)
            {
                throw new ArgumentException("name is null");
            }

            // Matching uses the default string comparer, so it is case-sensitive.
            // IsKnownName("Length") returns true and IsKnownName("length") returns false.
            return mapByName.ContainsKey(name);
        }

        /// <summary>
        /// Gets the parameter type name for a parameter type id.
        /// </summary>
        /// <param name="id">The parameter type id</param>
        /// <returns>The corresponding command name</returns>
        public static String GetName(ForgeTypeId id)
        {
            // Unlike IsKnownId, a null id is an error here rather than an unknown id.
            if (id == null)
            {
                throw new ArgumentException("id is null");
            }

            // Set to null first because TryGetValue needs an out variable. TryGetValue overwrites
            // it whether or not the key is found.
            ValueInfo info = null;
            // A missing key and a stored null record are treated the same way. For example,
            // GetName(SpecTypeId.Area) finds the record added with 5 and returns "Area".
            if ((!mapById.TryGetValue(id, out info)) || (info == null))
            {
                // The message includes the id's TypeId text, so the failing spec can be identified
                // from the exception alone.
                throw new InvalidOperationException(string.Format("id not found ({0})", id.TypeId));
            }

            return info.Name;
        }

        /// <summary>
        /// A non-throwing check. It returns false for a null id and for any id missing from the
        /// table, so callers can test a value before calling GetName, GetValue or GetStorageType,
        /// which throw in those cases.
        /// </summary>
        public static bool IsKnownId(ForgeTypeId id)
        {
            if (id == null)
            {
                return false;
            }

            ValueInfo info = null;
            // Uses the same lookup as GetName, so an id gives true here exactly when GetName would
            // return a name for it.
            if ((!mapById.TryGetValue(id, out info)) || (info == null))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the parameter type id for a parameter type name
        /// </summary>
        /// <param name="name">The parameter type name</param>
        /// <returns>The corresponding ForgeTypeId</returns>
        public static ForgeTypeId GetId(string name)
        {
            // Null and empty names are both rejected with ArgumentException. IsKnownName, by
            // contrast, returns false for an empty name.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name is null or empty");
            }

            ValueInfo info = null;
            // The lookup is case-sensitive. GetId("URL") returns SpecTypeId.String.Url, while
            // GetId("Url") throws InvalidOperationException.
            if ((!mapByName.TryGetValue(name, out info)) || (info == null))
            {
                throw new InvalidOperationException(string.Format("name not found ({0})", name));
            }

            // Returns the stored ForgeTypeId itself. For the entries in the table, that is the
            // spec id given in the static constructor.
            return info.Id;
        }

        /// <summary>
        /// Gets the parameter type value (Autodesk.Revit.DB.ParameterType enum) for a ForgeTypeId.
        /// </summary>
        /// <param name="id">The ForgeTypeId</param>
        public static int GetValue(ForgeTypeId id)
        {
            // Converts a spec id back to its integer. For example,
            // GetValue(SpecTypeId.Reference.Material) returns 9.
            if (id == null)
            {
                throw new ArgumentException("id is null");
            }

            ValueInfo info = null;
            // An id missing from the table throws instead of returning a default integer. No value
            // such as 0 is used to mean "not found" here, because 0 belongs to the "Invalid"
            // record.
            if ((!mapById.TryGetValue(id, out info)) || (info == null))
            {
                throw new InvalidOperationException(string.Format("id not found ({0})", id.TypeId));
            }

            // The integer comes from the same record that GetName would use, so GetValue(GetId(n))
            // returns n for every name n in the table.
            return info.Value;
        }

        /// <summary>
        /// Gets the former ParameterType value (Autodesk.Revit.DB.ParameterType enum) for a parameter type name
        /// </summary>
        /// <param name="name">The parameter type name</param>
        public static int GetValue(string name)
        {
            // The same null or empty rule as GetId(string). Both overloads that take a name reject
            // these inputs before the dictionary is used.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name is null or empty");
            }

            ValueInfo info = null;
            if ((!mapByName.TryGetValue(name, out info)) || (info == null))
            {
                // The unknown name is copied into the message. Because matching is case-sensitive,
                // a name that differs only in letter case ends up here.
                throw new InvalidOperationException(string.Format("name not found ({0})", name));
            }

            return info.Value;
        }

        /// <summary>
        /// Gets the ForgeTypeId id for a given former ParameterType value (Autodesk.Revit.DB.ParameterType enum value).
        /// </summary>
        /// <param name="value">The value of the former ParameterType enum</param>
        public static ForgeTypeId GetId(int value)
        {
            // No argument check is needed because an int key cannot be null. Every int, including
            // 0 and negative values, goes straight to the lookup.
            ValueInfo info = null;
            if ((!mapByValue.TryGetValue(value, out info)) || (info == null))
            {
                // Integers without a table entry throw. For example, 16, 149 and 176 are not in
                // the table, while GetId(149 + 1) finds the "ForcePerLength" record.
                throw new InvalidOperationException(string.Format("value not found ({0})", value));
            }

            return info.Id;
        }

        /// <summary>
        /// Returns the storage type of a given unit id.
        /// </summary>
        /// <param name="id">The action id</param>
        /// <returns>The corresponding storage type</returns>
        public static StorageType GetStorageType(ForgeTypeId id)
        {
            // The same null rule as GetName and GetValue(ForgeTypeId).
            if (id == null)
            {
                throw new ArgumentException("id is null");
            }

            ValueInfo info = null;
            if ((!mapById.TryGetValue(id, out info)) || (info == null))
            {
                // Unlike the other id lookups, this message does not include the id's TypeId text.
                throw new InvalidOperationException("id not found");
            }

            return info.StorageType;
        }

        /// <summary>
        /// Returns the given type id unchanged.
        /// </summary>
        private static ForgeTypeId GetTypeId(ForgeTypeId tid)
        {
            // Returns its argument unchanged. The static constructor calls it on the nested
            // SpecTypeId.Boolean, Int, Reference and String members, so those entries receive the
            // same ids they would get if the call were left out.
            return tid;
        }
    }
}
