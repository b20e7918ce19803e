/*
 * Provides a fixed catalogue of ForgeTypeId values and lookups that find them again; each value is
 * built from a legacy Revit UnitType or ParameterType enum member. When the class is first used,
 * the static constructor reflects over the public static ForgeTypeId fields of this class and its
 * four nested classes. It fills three collections from them: a set of all ids, a map keyed by
 * UnitType and a map keyed by type id string. IsValid, All and both Get overloads only read those
 * collections. The runtime fills them before any of these members is reached. Adding a public
 * static ForgeTypeId field to an already listed class is enough to register it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ParameterType = Autodesk.Revit.DB.ParameterType;
using UnitType = Autodesk.Revit.DB.UnitType;

namespace Welvidor.RevitAPI.Unit.ForgeEmulate;

public static class SpecTypeId
{
    /// <summary>
    /// Each top-level field wraps a UnitType member, and only these ids are entered into the
    /// UnitType lookup. If two of them report the same UnitType, the Add call in InitCollections
    /// throws and the whole type fails to initialize.
    /// </summary>
    public static readonly ForgeTypeId WireDiameter = new(UnitType.UT_WireSize);
    public static readonly ForgeTypeId WeightPerUnitLength = new(UnitType.UT_Weight_per_Unit_Length);
    public static readonly ForgeTypeId Weight = new(UnitType.UT_Weight);
    public static readonly ForgeTypeId Wattage = new(UnitType.UT_Electrical_Wattage);
    public static readonly ForgeTypeId WarpingConstant = new(UnitType.UT_Warping_Constant);
    public static readonly ForgeTypeId Volume = new(UnitType.UT_Volume);
    public static readonly ForgeTypeId UnitWeight = new(UnitType.UT_UnitWeight);
    public static readonly ForgeTypeId ThermalResistance = new(UnitType.UT_HVAC_ThermalResistance);
    public static readonly ForgeTypeId ThermalMass = new(UnitType.UT_HVAC_ThermalMass);
    public static readonly ForgeTypeId ThermalExpansionCoefficient = new(UnitType.UT_ThermalExpansion);
    public static readonly ForgeTypeId ThermalConductivity = new(UnitType.UT_HVAC_ThermalConductivity);
    public static readonly ForgeTypeId SurfaceAreaPerUnitLength = new(UnitType.UT_Surface_Area);
    public static readonly ForgeTypeId StructuralVelocity = new(UnitType.UT_Structural_Velocity);
    public static readonly ForgeTypeId StructuralFrequency = new(UnitType.UT_Structural_Frequency);
    public static readonly ForgeTypeId Stress = new(UnitType.UT_Stress);
    public static readonly ForgeTypeId SpecificHeatOfVaporization = new(UnitType.UT_HVAC_SpecificHeatOfVaporization);
    public static readonly ForgeTypeId SpecificHeat = new(UnitType.UT_HVAC_SpecificHeat);
    public static readonly ForgeTypeId Slope = new(UnitType.UT_Slope);
    public static readonly ForgeTypeId SiteAngle = new(UnitType.UT_SiteAngle);
    public static readonly ForgeTypeId SheetLength = new(UnitType.UT_SheetLength);
    public static readonly ForgeTypeId SectionProperty = new(UnitType.UT_Section_Property);
    public static readonly ForgeTypeId SectionModulus = new(UnitType.UT_Section_Modulus);
    public static readonly ForgeTypeId SectionDimension = new(UnitType.UT_Section_Dimension);
    public static readonly ForgeTypeId SectionArea = new(UnitType.UT_Section_Area);
    public static readonly ForgeTypeId RotationalPointSpringCoefficient = new(UnitType.UT_ForceLengthPerAngle);
    public static readonly ForgeTypeId RotationalLineSpringCoefficient = new(UnitType.UT_LinearForceLengthPerAngle);
    public static readonly ForgeTypeId Rotation = new(UnitType.UT_Rotation);
    public static readonly ForgeTypeId ReinforcementVolume = new(UnitType.UT_Reinforcement_Volume);
    public static readonly ForgeTypeId ReinforcementSpacing = new(UnitType.UT_Reinforcement_Spacing);
    public static readonly ForgeTypeId ReinforcementLength = new(UnitType.UT_Reinforcement_Length);
    public static readonly ForgeTypeId ReinforcementCover = new(UnitType.UT_Reinforcement_Cover);
    public static readonly ForgeTypeId ReinforcementAreaPerUnitLength = new(UnitType.UT_Reinforcement_Area_per_Unit_Length);
    public static readonly ForgeTypeId ReinforcementArea = new(UnitType.UT_Reinforcement_Area);
    public static readonly ForgeTypeId Pulsation = new(UnitType.UT_Pulsation);
    public static readonly ForgeTypeId PointSpringCoefficient = new(UnitType.UT_ForcePerLength);
    public static readonly ForgeTypeId PipingVolume = new(UnitType.UT_Piping_Volume);
    public static readonly ForgeTypeId PipingViscosity = new(UnitType.UT_Piping_Viscosity);
    public static readonly ForgeTypeId PipingVelocity = new(UnitType.UT_Piping_Velocity);
    public static readonly ForgeTypeId PipingTemperatureDifference = new(UnitType.UT_Piping_TemperatureDifference);
    public static readonly ForgeTypeId PipingTemperature = new(UnitType.UT_Piping_Temperature);
    public static readonly ForgeTypeId PipingSlope = new(UnitType.UT_Piping_Slope);
    public static readonly ForgeTypeId PipingRoughness = new(UnitType.UT_Piping_Roughness);
    public static readonly ForgeTypeId PipingPressure = new(UnitType.UT_Piping_Pressure);
    public static readonly ForgeTypeId PipingMass = new(UnitType.UT_PipeMass);
    public static readonly ForgeTypeId PipingFriction = new(UnitType.UT_Piping_Friction);
    public static readonly ForgeTypeId PipingDensity = new(UnitType.UT_Piping_Density);
    public static readonly ForgeTypeId PipeSize = new(UnitType.UT_PipeSize);
    public static readonly ForgeTypeId PipeMassPerUnitLength = new(UnitType.UT_PipeMassPerUnitLength);
    public static readonly ForgeTypeId PipeInsulationThickness = new(UnitType.UT_PipeInsulationThickness);
    public static readonly ForgeTypeId PipeDimension = new(UnitType.UT_PipeDimension);
    public static readonly ForgeTypeId Permeability = new(UnitType.UT_HVAC_Permeability);
    public static readonly ForgeTypeId Period = new(UnitType.UT_Period);
    public static readonly ForgeTypeId Number = new(UnitType.UT_Number);
    public static readonly ForgeTypeId MomentScale = new(UnitType.UT_MomentScale);
    public static readonly ForgeTypeId MomentOfInertia = new(UnitType.UT_Moment_of_Inertia);
    public static readonly ForgeTypeId Moment = new(UnitType.UT_Moment);
    public static readonly ForgeTypeId MassPerUnitLength = new(UnitType.UT_Mass_per_Unit_Length);
    public static readonly ForgeTypeId MassPerUnitArea = new(UnitType.UT_MassPerUnitArea);
    public static readonly ForgeTypeId MassDensity = new(UnitType.UT_MassDensity);
    public static readonly ForgeTypeId Mass = new(UnitType.UT_Mass);
    public static readonly ForgeTypeId LuminousIntensity = new(UnitType.UT_Electrical_Luminous_Intensity);
    public static readonly ForgeTypeId LuminousFlux = new(UnitType.UT_Electrical_Luminous_Flux);
    public static readonly ForgeTypeId Luminance = new(UnitType.UT_Electrical_Luminance);
    public static readonly ForgeTypeId LinearMomentScale = new(UnitType.UT_LinearMomentScale);
    public static readonly ForgeTypeId LinearMoment = new(UnitType.UT_LinearMoment);
    public static readonly ForgeTypeId LinearForceScale = new(UnitType.UT_LinearForceScale);
    public static readonly ForgeTypeId LinearForce = new(UnitType.UT_LinearForce);
    public static readonly ForgeTypeId LineSpringCoefficient = new(UnitType.UT_LinearForcePerLength);
    public static readonly ForgeTypeId Length = new(UnitType.UT_Length);
    public static readonly ForgeTypeId Illuminance = new(UnitType.UT_Electrical_Illuminance);
    public static readonly ForgeTypeId HvacViscosity = new(UnitType.UT_HVAC_Viscosity);
    public static readonly ForgeTypeId HvacVelocity = new(UnitType.UT_HVAC_Velocity);
    public static readonly ForgeTypeId HvacTemperatureDifference = new(UnitType.UT_HVAC_TemperatureDifference);
    public static readonly ForgeTypeId HvacTemperature = new(UnitType.UT_HVAC_Temperature);
    public static readonly ForgeTypeId HvacSlope = new(UnitType.UT_HVAC_Slope);
    public static readonly ForgeTypeId HvacRoughness = new(UnitType.UT_HVAC_Roughness);
    public static readonly ForgeTypeId HvacPressure = new(UnitType.UT_HVAC_Pressure);
    public static readonly ForgeTypeId HvacPowerDensity = new(UnitType.UT_HVAC_Power_Density);
    public static readonly ForgeTypeId HvacPower = new(UnitType.UT_HVAC_Power);
    public static readonly ForgeTypeId HvacFriction = new(UnitType.UT_HVAC_Friction);
    public static readonly ForgeTypeId HvacEnergy = new(UnitType.UT_HVAC_Energy);
    public static readonly ForgeTypeId HvacDensity = new(UnitType.UT_HVAC_Density);
    public static readonly ForgeTypeId HeatingLoadDividedByVolume = new(UnitType.UT_HVAC_Heating_Load_Divided_By_Volume);
    public static readonly ForgeTypeId HeatingLoadDividedByArea = new(UnitType.UT_HVAC_Heating_Load_Divided_By_Area);
    public static readonly ForgeTypeId HeatingLoad = new(UnitType.UT_HVAC_Heating_Load);
    public static readonly ForgeTypeId HeatTransferCoefficient = new(UnitType.UT_HVAC_CoefficientOfHeatTransfer);
    public static readonly ForgeTypeId HeatGain = new(UnitType.UT_HVAC_HeatGain);
    public static readonly ForgeTypeId ForceScale = new(UnitType.UT_ForceScale);
    public static readonly ForgeTypeId Force = new(UnitType.UT_Force);
    public static readonly ForgeTypeId Flow = new(UnitType.UT_Piping_Flow);
    public static readonly ForgeTypeId Factor = new(UnitType.UT_HVAC_Factor);
    public static readonly ForgeTypeId Energy = new(UnitType.UT_Energy);
    public static readonly ForgeTypeId ElectricalTemperatureDifference = new(UnitType.UT_Electrical_TemperatureDifference);
    public static readonly ForgeTypeId ElectricalTemperature = new(UnitType.UT_Electrical_Temperature);
    public static readonly ForgeTypeId ElectricalResistivity = new(UnitType.UT_Electrical_Resistivity);
    public static readonly ForgeTypeId ElectricalPowerDensity = new(UnitType.UT_Electrical_Power_Density);
    public static readonly ForgeTypeId ElectricalPower = new(UnitType.UT_Electrical_Power);
    public static readonly ForgeTypeId ElectricalPotential = new(UnitType.UT_Electrical_Potential);
    public static readonly ForgeTypeId ElectricalFrequency = new(UnitType.UT_Electrical_Frequency);
    public static readonly ForgeTypeId Efficacy = new(UnitType.UT_Electrical_Efficacy);
    public static readonly ForgeTypeId DuctSize = new(UnitType.UT_HVAC_DuctSize);
    public static readonly ForgeTypeId DuctLiningThickness = new(UnitType.UT_HVAC_DuctLiningThickness);
    public static readonly ForgeTypeId DuctInsulationThickness = new(UnitType.UT_HVAC_DuctInsulationThickness);
    public static readonly ForgeTypeId Displacement = new(UnitType.UT_Displacement_Deflection);
    public static readonly ForgeTypeId DemandFactor = new(UnitType.UT_Electrical_Demand_Factor);
    public static readonly ForgeTypeId DecimalSheetLength = new(UnitType.UT_DecSheetLength);
    public static readonly ForgeTypeId Current = new(UnitType.UT_Electrical_Current);
    public static readonly ForgeTypeId Currency = new(UnitType.UT_Currency);
    public static readonly ForgeTypeId CrossSection = new(UnitType.UT_HVAC_CrossSection);
    public static readonly ForgeTypeId CrackWidth = new(UnitType.UT_Crack_Width);
    public static readonly ForgeTypeId CoolingLoadDividedByVolume = new(UnitType.UT_HVAC_Cooling_Load_Divided_By_Volume);
    public static readonly ForgeTypeId CoolingLoadDividedByArea = new(UnitType.UT_HVAC_Cooling_Load_Divided_By_Area);
    public static readonly ForgeTypeId CoolingLoad = new(UnitType.UT_HVAC_Cooling_Load);
    public static readonly ForgeTypeId ConduitSize = new(UnitType.UT_Electrical_ConduitSize);
    public static readonly ForgeTypeId ColorTemperature = new(UnitType.UT_Color_Temperature);
    public static readonly ForgeTypeId CableTraySize = new(UnitType.UT_Electrical_CableTraySize);
    public static readonly ForgeTypeId BarDiameter = new(UnitType.UT_Bar_Diameter);
    public static readonly ForgeTypeId AreaSpringCoefficient = new(UnitType.UT_AreaForcePerLength);
    public static readonly ForgeTypeId AreaForceScale = new(UnitType.UT_AreaForceScale);
    public static readonly ForgeTypeId AreaForce = new(UnitType.UT_AreaForce);
    public static readonly ForgeTypeId AreaDividedByHeatingLoad = new(UnitType.UT_HVAC_Area_Divided_By_Heating_Load);
    public static readonly ForgeTypeId AreaDividedByCoolingLoad = new(UnitType.UT_HVAC_Area_Divided_By_Cooling_Load);
    public static readonly ForgeTypeId Area = new(UnitType.UT_Area);
    public static readonly ForgeTypeId ApparentPower = new(UnitType.UT_Electrical_Apparent_Power);
    public static readonly ForgeTypeId Angle = new(UnitType.UT_Angle);
    public static readonly ForgeTypeId AirFlowDividedByVolume = new(UnitType.UT_HVAC_Airflow_Divided_By_Volume);
    public static readonly ForgeTypeId AirFlowDividedByCoolingLoad = new(UnitType.UT_HVAC_Airflow_Divided_By_Cooling_Load);
    public static readonly ForgeTypeId AirFlowDensity = new(UnitType.UT_HVAC_Airflow_Density);
    public static readonly ForgeTypeId AirFlow = new(UnitType.UT_HVAC_Airflow);
    public static readonly ForgeTypeId Acceleration = new(UnitType.UT_Acceleration);
    public static readonly ForgeTypeId Time = new(UnitType.UT_TimeInterval);
    public static readonly ForgeTypeId Speed = new(UnitType.UT_Speed);
    public static readonly ForgeTypeId Stationing = new(UnitType.UT_Stationing);

    /// <summary>
    /// These nested classes hold ids built from ParameterType rather than UnitType. Inside
    /// SpecTypeId the names Boolean and String refer to these classes, not to System.Boolean and
    /// System.String. Code here must therefore use the bool and string keywords for the system
    /// types, as Get(string) does.
    /// </summary>
    public static class Boolean
    {
        public static readonly ForgeTypeId YesNo = new(ParameterType.YesNo);
    }

    public static class Int
    {
        // Int.Integer
        public static readonly ForgeTypeId Integer = new(ParameterType.Integer);

        public static readonly ForgeTypeId NumberOfPoles = new(ParameterType.NumberOfPoles);
    }

    public static class Reference
    {
        public static readonly ForgeTypeId Image = new(ParameterType.Image);
        public static readonly ForgeTypeId LoadClassification = new(ParameterType.LoadClassification);
        public static readonly ForgeTypeId Material = new(ParameterType.Material);
    }

    public static class String
    {
        public static readonly ForgeTypeId MultilineText = new(ParameterType.MultilineText);
        public static readonly ForgeTypeId Text = new(ParameterType.Text);
        public static readonly ForgeTypeId Url = new(ParameterType.URL);
    }

    /// <summary>
    /// Returns the very set instance that IsValid searches, not a copy. It holds every non-null id
    /// from the top-level and nested fields.
    /// </summary>
    public static ISet<ForgeTypeId> All => allIds;

    /// <summary>
    /// Answers by set membership, so an id built elsewhere counts as valid only when ForgeTypeId's
    /// Equals and GetHashCode match it with a catalogued one.
    /// </summary>
    public static bool IsValid(ForgeTypeId id)
    {
        // Null is rejected with ArgumentException rather than reported as invalid, so callers that
        // may hold null must check before calling.
        if (id is null)
            throw new ArgumentException("id is null");

        return allIds.Contains(id);
    }

    /// <summary>
    /// Maps a legacy UnitType to its top-level id; for example, UnitType.UT_Length yields the
    /// Length field. Ids from the nested classes are never returned here because they are not in
    /// this map. A UnitType with no matching field yields null rather than throwing.
    /// </summary>
    public static ForgeTypeId? Get(UnitType legacyId)
    {
        if (!allLegacyIds.TryGetValue(legacyId, out var ret))
            ret = null;

        return ret;
    }

    /// <summary>
    /// Maps a type id string to any catalogued id, nested ones included, so passing
    /// Boolean.YesNo.TypeId returns Boolean.YesNo. Matching uses the dictionary's default string
    /// comparer, which is ordinal and case-sensitive. An unknown string yields null, while a null
    /// string makes TryGetValue throw ArgumentNullException.
    /// </summary>
    public static ForgeTypeId? Get(string typeId)
    {
        if (!allTypeIds.TryGetValue(typeId, out var ret))
            ret = null;

        return ret;
    }

    /// <summary>
    /// These three lookups are filled once by InitCollections and are not reassigned anywhere else
    /// in this class.
    /// </summary>
    private static HashSet<ForgeTypeId> allIds;
    /// <summary>
    /// Keyed by the UnitType each top-level id reports; it holds no ids from the nested classes.
    /// </summary>
    private static Dictionary<UnitType, ForgeTypeId> allLegacyIds;
    /// <summary>
    /// Keyed by each id's TypeId string, and covers top-level and nested ids alike.
    /// </summary>
    private static Dictionary<string, ForgeTypeId> allTypeIds;

    /// <summary>
    /// Runs once, after every static field initializer of this class, so each top-level field
    /// already holds its id when InitCollections reads it. Any exception here surfaces as
    /// TypeInitializationException on every later use of SpecTypeId.
    /// </summary>
    static SpecTypeId()
    {
        InitCollections();
    }

    /// <summary>
    /// Builds the lookups from the fields themselves, so the field list and the collections cannot
    /// drift apart.
    /// </summary>
    private static void InitCollections()
    {
        allIds = new HashSet<ForgeTypeId>();
        allLegacyIds = new Dictionary<UnitType, ForgeTypeId>();
        allTypeIds = new Dictionary<string, ForgeTypeId>();

        // DeclaredFields returns only the fields declared on the given type, not those of its
        // nested types, which is why each nested class is listed here. A new nested class must be
        // added to this array or its ids are silently skipped. Reading a nested class's field runs
        // that class's own static initializers first, so its values are ready.
        foreach (var type in new[] { typeof(SpecTypeId), typeof(Boolean), typeof(Int), typeof(Reference), typeof(String) })
        foreach (var field in type.GetTypeInfo().DeclaredFields)
        {
            // Keeps only public static fields whose declared type is exactly ForgeTypeId. This
            // skips the private collection fields and would also skip a field declared with a
            // derived type.
            if (field is not null
                && field.IsPublic
                && field.IsStatic
                && field.FieldType == typeof(ForgeTypeId))
            {
                // GetValue(null) reads a static field. A field that holds null is passed over and
                // enters neither the set nor the maps.
                var id = (ForgeTypeId)field.GetValue(null);
                if (id is not null)
                {
                    // HashSet.Add quietly ignores an id equal to one already present, whereas the
                    // dictionary Add calls below throw ArgumentException on a repeated key.
                    allIds.Add(id);
                    // The nested ids come from ParameterType and have no UnitType.
                    if (type == typeof(SpecTypeId))
                        allLegacyIds.Add(id.UnitType, id);
                    // Each TypeId string must be unique across all five classes; two fields
                    // reporting the same string stop initialization at this call.
                    allTypeIds.Add(id.TypeId, id);
                }
            }
        }
    }
}
