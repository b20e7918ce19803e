// Stand-in for part of the Revit API (units, Forge type ids, spec and group ids), written from this library's calls.
// Spec and group ids are plain strings made from their member names; the only units converted are the foot
// (Revit's internal length unit) and the millimetre.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB
{
    public class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId() : this(string.Empty) { }

        public ForgeTypeId(string typeId)
        {
            TypeId = typeId ?? string.Empty;
        }

        public string TypeId { get; }

        public bool Empty() => TypeId.Length == 0;

        public bool Equals(ForgeTypeId other) => !(other is null) && TypeId == other.TypeId;

        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);

        public override int GetHashCode() => TypeId.GetHashCode();

        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);

        public override string ToString() => TypeId;
    }

    public static class SpecTypeId
    {
        public static readonly ForgeTypeId Acceleration = new ForgeTypeId("autodesk.spec.aec:acceleration-1.0.0");
        public static readonly ForgeTypeId AirFlow = new ForgeTypeId("autodesk.spec.aec:airFlow-1.0.0");
        public static readonly ForgeTypeId AirFlowDensity = new ForgeTypeId("autodesk.spec.aec:airFlowDensity-1.0.0");
        public static readonly ForgeTypeId AirFlowDividedByCoolingLoad = new ForgeTypeId("autodesk.spec.aec:airFlowDividedByCoolingLoad-1.0.0");
        public static readonly ForgeTypeId AirFlowDividedByVolume = new ForgeTypeId("autodesk.spec.aec:airFlowDividedByVolume-1.0.0");
        public static readonly ForgeTypeId Angle = new ForgeTypeId("autodesk.spec.aec:angle-1.0.0");
        public static readonly ForgeTypeId ApparentPower = new ForgeTypeId("autodesk.spec.aec:apparentPower-1.0.0");
        public static readonly ForgeTypeId ApparentPowerDensity = new ForgeTypeId("autodesk.spec.aec:apparentPowerDensity-1.0.0");
        public static readonly ForgeTypeId Area = new ForgeTypeId("autodesk.spec.aec:area-1.0.0");
        public static readonly ForgeTypeId AreaDividedByCoolingLoad = new ForgeTypeId("autodesk.spec.aec:areaDividedByCoolingLoad-1.0.0");
        public static readonly ForgeTypeId AreaDividedByHeatingLoad = new ForgeTypeId("autodesk.spec.aec:areaDividedByHeatingLoad-1.0.0");
        public static readonly ForgeTypeId AreaForce = new ForgeTypeId("autodesk.spec.aec:areaForce-1.0.0");
        public static readonly ForgeTypeId AreaSpringCoefficient = new ForgeTypeId("autodesk.spec.aec:areaSpringCoefficient-1.0.0");
        public static readonly ForgeTypeId BarDiameter = new ForgeTypeId("autodesk.spec.aec:barDiameter-1.0.0");
        public static readonly ForgeTypeId CableTraySize = new ForgeTypeId("autodesk.spec.aec:cableTraySize-1.0.0");
        public static readonly ForgeTypeId ColorTemperature = new ForgeTypeId("autodesk.spec.aec:colorTemperature-1.0.0");
        public static readonly ForgeTypeId ConduitSize = new ForgeTypeId("autodesk.spec.aec:conduitSize-1.0.0");
        public static readonly ForgeTypeId CoolingLoad = new ForgeTypeId("autodesk.spec.aec:coolingLoad-1.0.0");
        public static readonly ForgeTypeId CoolingLoadDividedByArea = new ForgeTypeId("autodesk.spec.aec:coolingLoadDividedByArea-1.0.0");
        public static readonly ForgeTypeId CoolingLoadDividedByVolume = new ForgeTypeId("autodesk.spec.aec:coolingLoadDividedByVolume-1.0.0");
        public static readonly ForgeTypeId CrackWidth = new ForgeTypeId("autodesk.spec.aec:crackWidth-1.0.0");
        public static readonly ForgeTypeId CrossSection = new ForgeTypeId("autodesk.spec.aec:crossSection-1.0.0");
        public static readonly ForgeTypeId Currency = new ForgeTypeId("autodesk.spec.aec:currency-1.0.0");
        public static readonly ForgeTypeId Current = new ForgeTypeId("autodesk.spec.aec:current-1.0.0");
        public static readonly ForgeTypeId DemandFactor = new ForgeTypeId("autodesk.spec.aec:demandFactor-1.0.0");
        public static readonly ForgeTypeId Displacement = new ForgeTypeId("autodesk.spec.aec:displacement-1.0.0");
        public static readonly ForgeTypeId DuctInsulationThickness = new ForgeTypeId("autodesk.spec.aec:ductInsulationThickness-1.0.0");
        public static readonly ForgeTypeId DuctLiningThickness = new ForgeTypeId("autodesk.spec.aec:ductLiningThickness-1.0.0");
        public static readonly ForgeTypeId DuctSize = new ForgeTypeId("autodesk.spec.aec:ductSize-1.0.0");
        public static readonly ForgeTypeId Efficacy = new ForgeTypeId("autodesk.spec.aec:efficacy-1.0.0");
        public static readonly ForgeTypeId ElectricalFrequency = new ForgeTypeId("autodesk.spec.aec:electricalFrequency-1.0.0");
        public static readonly ForgeTypeId ElectricalPotential = new ForgeTypeId("autodesk.spec.aec:electricalPotential-1.0.0");
        public static readonly ForgeTypeId ElectricalPower = new ForgeTypeId("autodesk.spec.aec:electricalPower-1.0.0");
        public static readonly ForgeTypeId ElectricalPowerDensity = new ForgeTypeId("autodesk.spec.aec:electricalPowerDensity-1.0.0");
        public static readonly ForgeTypeId ElectricalResistivity = new ForgeTypeId("autodesk.spec.aec:electricalResistivity-1.0.0");
        public static readonly ForgeTypeId ElectricalTemperature = new ForgeTypeId("autodesk.spec.aec:electricalTemperature-1.0.0");
        public static readonly ForgeTypeId ElectricalTemperatureDifference = new ForgeTypeId("autodesk.spec.aec:electricalTemperatureDifference-1.0.0");
        public static readonly ForgeTypeId Energy = new ForgeTypeId("autodesk.spec.aec:energy-1.0.0");
        public static readonly ForgeTypeId Factor = new ForgeTypeId("autodesk.spec.aec:factor-1.0.0");
        public static readonly ForgeTypeId Flow = new ForgeTypeId("autodesk.spec.aec:flow-1.0.0");
        public static readonly ForgeTypeId Force = new ForgeTypeId("autodesk.spec.aec:force-1.0.0");
        public static readonly ForgeTypeId HeatCapacityPerArea = new ForgeTypeId("autodesk.spec.aec:heatCapacityPerArea-1.0.0");
        public static readonly ForgeTypeId HeatGain = new ForgeTypeId("autodesk.spec.aec:heatGain-1.0.0");
        public static readonly ForgeTypeId HeatTransferCoefficient = new ForgeTypeId("autodesk.spec.aec:heatTransferCoefficient-1.0.0");
        public static readonly ForgeTypeId HeatingLoad = new ForgeTypeId("autodesk.spec.aec:heatingLoad-1.0.0");
        public static readonly ForgeTypeId HeatingLoadDividedByArea = new ForgeTypeId("autodesk.spec.aec:heatingLoadDividedByArea-1.0.0");
        public static readonly ForgeTypeId HeatingLoadDividedByVolume = new ForgeTypeId("autodesk.spec.aec:heatingLoadDividedByVolume-1.0.0");
        public static readonly ForgeTypeId HvacDensity = new ForgeTypeId("autodesk.spec.aec:hvacDensity-1.0.0");
        public static readonly ForgeTypeId HvacEnergy = new ForgeTypeId("autodesk.spec.aec:hvacEnergy-1.0.0");
        public static readonly ForgeTypeId HvacFriction = new ForgeTypeId("autodesk.spec.aec:hvacFriction-1.0.0");
        public static readonly ForgeTypeId HvacPower = new ForgeTypeId("autodesk.spec.aec:hvacPower-1.0.0");
        public static readonly ForgeTypeId HvacPowerDensity = new ForgeTypeId("autodesk.spec.aec:hvacPowerDensity-1.0.0");
        public static readonly ForgeTypeId HvacPressure = new ForgeTypeId("autodesk.spec.aec:hvacPressure-1.0.0");
        public static readonly ForgeTypeId HvacRoughness = new ForgeTypeId("autodesk.spec.aec:hvacRoughness-1.0.0");
        public static readonly ForgeTypeId HvacSlope = new ForgeTypeId("autodesk.spec.aec:hvacSlope-1.0.0");
        public static readonly ForgeTypeId HvacTemperature = new ForgeTypeId("autodesk.spec.aec:hvacTemperature-1.0.0");
        public static readonly ForgeTypeId HvacTemperatureDifference = new ForgeTypeId("autodesk.spec.aec:hvacTemperatureDifference-1.0.0");
        public static readonly ForgeTypeId HvacVelocity = new ForgeTypeId("autodesk.spec.aec:hvacVelocity-1.0.0");
        public static readonly ForgeTypeId HvacViscosity = new ForgeTypeId("autodesk.spec.aec:hvacViscosity-1.0.0");
        public static readonly ForgeTypeId Illuminance = new ForgeTypeId("autodesk.spec.aec:illuminance-1.0.0");
        public static readonly ForgeTypeId Length = new ForgeTypeId("autodesk.spec.aec:length-1.0.0");
        public static readonly ForgeTypeId LineSpringCoefficient = new ForgeTypeId("autodesk.spec.aec:lineSpringCoefficient-1.0.0");
        public static readonly ForgeTypeId LinearForce = new ForgeTypeId("autodesk.spec.aec:linearForce-1.0.0");
        public static readonly ForgeTypeId LinearMoment = new ForgeTypeId("autodesk.spec.aec:linearMoment-1.0.0");
        public static readonly ForgeTypeId Luminance = new ForgeTypeId("autodesk.spec.aec:luminance-1.0.0");
        public static readonly ForgeTypeId LuminousFlux = new ForgeTypeId("autodesk.spec.aec:luminousFlux-1.0.0");
        public static readonly ForgeTypeId LuminousIntensity = new ForgeTypeId("autodesk.spec.aec:luminousIntensity-1.0.0");
        public static readonly ForgeTypeId Mass = new ForgeTypeId("autodesk.spec.aec:mass-1.0.0");
        public static readonly ForgeTypeId MassDensity = new ForgeTypeId("autodesk.spec.aec:massDensity-1.0.0");
        public static readonly ForgeTypeId MassPerUnitArea = new ForgeTypeId("autodesk.spec.aec:massPerUnitArea-1.0.0");
        public static readonly ForgeTypeId MassPerUnitLength = new ForgeTypeId("autodesk.spec.aec:massPerUnitLength-1.0.0");
        public static readonly ForgeTypeId Moment = new ForgeTypeId("autodesk.spec.aec:moment-1.0.0");
        public static readonly ForgeTypeId MomentOfInertia = new ForgeTypeId("autodesk.spec.aec:momentOfInertia-1.0.0");
        public static readonly ForgeTypeId Number = new ForgeTypeId("autodesk.spec.aec:number-1.0.0");
        public static readonly ForgeTypeId Period = new ForgeTypeId("autodesk.spec.aec:period-1.0.0");
        public static readonly ForgeTypeId Permeability = new ForgeTypeId("autodesk.spec.aec:permeability-1.0.0");
        public static readonly ForgeTypeId PipeDimension = new ForgeTypeId("autodesk.spec.aec:pipeDimension-1.0.0");
        public static readonly ForgeTypeId PipeInsulationThickness = new ForgeTypeId("autodesk.spec.aec:pipeInsulationThickness-1.0.0");
        public static readonly ForgeTypeId PipeMassPerUnitLength = new ForgeTypeId("autodesk.spec.aec:pipeMassPerUnitLength-1.0.0");
        public static readonly ForgeTypeId PipeSize = new ForgeTypeId("autodesk.spec.aec:pipeSize-1.0.0");
        public static readonly ForgeTypeId PipingDensity = new ForgeTypeId("autodesk.spec.aec:pipingDensity-1.0.0");
        public static readonly ForgeTypeId PipingFriction = new ForgeTypeId("autodesk.spec.aec:pipingFriction-1.0.0");
        public static readonly ForgeTypeId PipingMass = new ForgeTypeId("autodesk.spec.aec:pipingMass-1.0.0");
        public static readonly ForgeTypeId PipingPressure = new ForgeTypeId("autodesk.spec.aec:pipingPressure-1.0.0");
        public static readonly ForgeTypeId PipingRoughness = new ForgeTypeId("autodesk.spec.aec:pipingRoughness-1.0.0");
        public static readonly ForgeTypeId PipingSlope = new ForgeTypeId("autodesk.spec.aec:pipingSlope-1.0.0");
        public static readonly ForgeTypeId PipingTemperature = new ForgeTypeId("autodesk.spec.aec:pipingTemperature-1.0.0");
        public static readonly ForgeTypeId PipingTemperatureDifference = new ForgeTypeId("autodesk.spec.aec:pipingTemperatureDifference-1.0.0");
        public static readonly ForgeTypeId PipingVelocity = new ForgeTypeId("autodesk.spec.aec:pipingVelocity-1.0.0");
        public static readonly ForgeTypeId PipingViscosity = new ForgeTypeId("autodesk.spec.aec:pipingViscosity-1.0.0");
        public static readonly ForgeTypeId PipingVolume = new ForgeTypeId("autodesk.spec.aec:pipingVolume-1.0.0");
        public static readonly ForgeTypeId PointSpringCoefficient = new ForgeTypeId("autodesk.spec.aec:pointSpringCoefficient-1.0.0");
        public static readonly ForgeTypeId Pulsation = new ForgeTypeId("autodesk.spec.aec:pulsation-1.0.0");
        public static readonly ForgeTypeId ReinforcementArea = new ForgeTypeId("autodesk.spec.aec:reinforcementArea-1.0.0");
        public static readonly ForgeTypeId ReinforcementAreaPerUnitLength = new ForgeTypeId("autodesk.spec.aec:reinforcementAreaPerUnitLength-1.0.0");
        public static readonly ForgeTypeId ReinforcementCover = new ForgeTypeId("autodesk.spec.aec:reinforcementCover-1.0.0");
        public static readonly ForgeTypeId ReinforcementLength = new ForgeTypeId("autodesk.spec.aec:reinforcementLength-1.0.0");
        public static readonly ForgeTypeId ReinforcementSpacing = new ForgeTypeId("autodesk.spec.aec:reinforcementSpacing-1.0.0");
        public static readonly ForgeTypeId ReinforcementVolume = new ForgeTypeId("autodesk.spec.aec:reinforcementVolume-1.0.0");
        public static readonly ForgeTypeId Rotation = new ForgeTypeId("autodesk.spec.aec:rotation-1.0.0");
        public static readonly ForgeTypeId RotationalLineSpringCoefficient = new ForgeTypeId("autodesk.spec.aec:rotationalLineSpringCoefficient-1.0.0");
        public static readonly ForgeTypeId RotationalPointSpringCoefficient = new ForgeTypeId("autodesk.spec.aec:rotationalPointSpringCoefficient-1.0.0");
        public static readonly ForgeTypeId SectionArea = new ForgeTypeId("autodesk.spec.aec:sectionArea-1.0.0");
        public static readonly ForgeTypeId SectionDimension = new ForgeTypeId("autodesk.spec.aec:sectionDimension-1.0.0");
        public static readonly ForgeTypeId SectionModulus = new ForgeTypeId("autodesk.spec.aec:sectionModulus-1.0.0");
        public static readonly ForgeTypeId SectionProperty = new ForgeTypeId("autodesk.spec.aec:sectionProperty-1.0.0");
        public static readonly ForgeTypeId Slope = new ForgeTypeId("autodesk.spec.aec:slope-1.0.0");
        public static readonly ForgeTypeId SpecificHeat = new ForgeTypeId("autodesk.spec.aec:specificHeat-1.0.0");
        public static readonly ForgeTypeId SpecificHeatOfVaporization = new ForgeTypeId("autodesk.spec.aec:specificHeatOfVaporization-1.0.0");
        public static readonly ForgeTypeId Speed = new ForgeTypeId("autodesk.spec.aec:speed-1.0.0");
        public static readonly ForgeTypeId Stationing = new ForgeTypeId("autodesk.spec.aec:stationing-1.0.0");
        public static readonly ForgeTypeId Stress = new ForgeTypeId("autodesk.spec.aec:stress-1.0.0");
        public static readonly ForgeTypeId StructuralFrequency = new ForgeTypeId("autodesk.spec.aec:structuralFrequency-1.0.0");
        public static readonly ForgeTypeId StructuralVelocity = new ForgeTypeId("autodesk.spec.aec:structuralVelocity-1.0.0");
        public static readonly ForgeTypeId SurfaceAreaPerUnitLength = new ForgeTypeId("autodesk.spec.aec:surfaceAreaPerUnitLength-1.0.0");
        public static readonly ForgeTypeId ThermalConductivity = new ForgeTypeId("autodesk.spec.aec:thermalConductivity-1.0.0");
        public static readonly ForgeTypeId ThermalExpansionCoefficient = new ForgeTypeId("autodesk.spec.aec:thermalExpansionCoefficient-1.0.0");
        public static readonly ForgeTypeId ThermalMass = new ForgeTypeId("autodesk.spec.aec:thermalMass-1.0.0");
        public static readonly ForgeTypeId ThermalResistance = new ForgeTypeId("autodesk.spec.aec:thermalResistance-1.0.0");
        public static readonly ForgeTypeId Time = new ForgeTypeId("autodesk.spec.aec:time-1.0.0");
        public static readonly ForgeTypeId UnitWeight = new ForgeTypeId("autodesk.spec.aec:unitWeight-1.0.0");
        public static readonly ForgeTypeId Volume = new ForgeTypeId("autodesk.spec.aec:volume-1.0.0");
        public static readonly ForgeTypeId WarpingConstant = new ForgeTypeId("autodesk.spec.aec:warpingConstant-1.0.0");
        public static readonly ForgeTypeId Wattage = new ForgeTypeId("autodesk.spec.aec:wattage-1.0.0");
        public static readonly ForgeTypeId Weight = new ForgeTypeId("autodesk.spec.aec:weight-1.0.0");
        public static readonly ForgeTypeId WeightPerUnitLength = new ForgeTypeId("autodesk.spec.aec:weightPerUnitLength-1.0.0");
        public static readonly ForgeTypeId WireDiameter = new ForgeTypeId("autodesk.spec.aec:wireDiameter-1.0.0");

        public static class Boolean
        {
            public static readonly ForgeTypeId YesNo = new ForgeTypeId("autodesk.spec.boolean:yesNo-1.0.0");
        }

        public static class Int
        {
            public static readonly ForgeTypeId Integer = new ForgeTypeId("autodesk.spec.int:integer-1.0.0");
            public static readonly ForgeTypeId NumberOfPoles = new ForgeTypeId("autodesk.spec.int:numberOfPoles-1.0.0");
        }

        public static class Reference
        {
            public static readonly ForgeTypeId FillPattern = new ForgeTypeId("autodesk.spec.reference:fillPattern-1.0.0");
            public static readonly ForgeTypeId Image = new ForgeTypeId("autodesk.spec.reference:image-1.0.0");
            public static readonly ForgeTypeId LoadClassification = new ForgeTypeId("autodesk.spec.reference:loadClassification-1.0.0");
            public static readonly ForgeTypeId Material = new ForgeTypeId("autodesk.spec.reference:material-1.0.0");
        }

        public static class String
        {
            public static readonly ForgeTypeId MultilineText = new ForgeTypeId("autodesk.spec.string:multilineText-1.0.0");
            public static readonly ForgeTypeId Text = new ForgeTypeId("autodesk.spec.string:text-1.0.0");
            public static readonly ForgeTypeId Url = new ForgeTypeId("autodesk.spec.string:url-1.0.0");
        }
    }

    public static class GroupTypeId
    {
        public static readonly ForgeTypeId AdskModelProperties = new ForgeTypeId("autodesk.parameter.group:adskModelProperties-1.0.0");
        public static readonly ForgeTypeId AlternateUnits = new ForgeTypeId("autodesk.parameter.group:alternateUnits-1.0.0");
        public static readonly ForgeTypeId AnalysisResults = new ForgeTypeId("autodesk.parameter.group:analysisResults-1.0.0");
        public static readonly ForgeTypeId AnalyticalAlignment = new ForgeTypeId("autodesk.parameter.group:analyticalAlignment-1.0.0");
        public static readonly ForgeTypeId AnalyticalModel = new ForgeTypeId("autodesk.parameter.group:analyticalModel-1.0.0");
        public static readonly ForgeTypeId AnalyticalProperties = new ForgeTypeId("autodesk.parameter.group:analyticalProperties-1.0.0");
        public static readonly ForgeTypeId Area = new ForgeTypeId("autodesk.parameter.group:area-1.0.0");
        public static readonly ForgeTypeId ConceptualEnergyData = new ForgeTypeId("autodesk.parameter.group:conceptualEnergyData-1.0.0");
        public static readonly ForgeTypeId ConceptualEnergyDataBuildingServices = new ForgeTypeId("autodesk.parameter.group:conceptualEnergyDataBuildingServices-1.0.0");
        public static readonly ForgeTypeId Constraints = new ForgeTypeId("autodesk.parameter.group:constraints-1.0.0");
        public static readonly ForgeTypeId Construction = new ForgeTypeId("autodesk.parameter.group:construction-1.0.0");
        public static readonly ForgeTypeId ContinuousrailBeginBottomExtension = new ForgeTypeId("autodesk.parameter.group:continuousrailBeginBottomExtension-1.0.0");
        public static readonly ForgeTypeId ContinuousrailEndTopExtension = new ForgeTypeId("autodesk.parameter.group:continuousrailEndTopExtension-1.0.0");
        public static readonly ForgeTypeId CouplerArray = new ForgeTypeId("autodesk.parameter.group:couplerArray-1.0.0");
        public static readonly ForgeTypeId CurtainGrid = new ForgeTypeId("autodesk.parameter.group:curtainGrid-1.0.0");
        public static readonly ForgeTypeId CurtainGridHoriz = new ForgeTypeId("autodesk.parameter.group:curtainGridHoriz-1.0.0");
        public static readonly ForgeTypeId CurtainGridU = new ForgeTypeId("autodesk.parameter.group:curtainGridU-1.0.0");
        public static readonly ForgeTypeId CurtainGridV = new ForgeTypeId("autodesk.parameter.group:curtainGridV-1.0.0");
        public static readonly ForgeTypeId CurtainGridVert = new ForgeTypeId("autodesk.parameter.group:curtainGridVert-1.0.0");
        public static readonly ForgeTypeId CurtainGridn1 = new ForgeTypeId("autodesk.parameter.group:curtainGridn1-1.0.0");
        public static readonly ForgeTypeId CurtainGridn2 = new ForgeTypeId("autodesk.parameter.group:curtainGridn2-1.0.0");
        public static readonly ForgeTypeId CurtainMullionHoriz = new ForgeTypeId("autodesk.parameter.group:curtainMullionHoriz-1.0.0");
        public static readonly ForgeTypeId CurtainMullionVert = new ForgeTypeId("autodesk.parameter.group:curtainMullionVert-1.0.0");
        public static readonly ForgeTypeId CurtainMullionn1 = new ForgeTypeId("autodesk.parameter.group:curtainMullionn1-1.0.0");
        public static readonly ForgeTypeId CurtainMullionn2 = new ForgeTypeId("autodesk.parameter.group:curtainMullionn2-1.0.0");
        public static readonly ForgeTypeId Data = new ForgeTypeId("autodesk.parameter.group:data-1.0.0");
        public static readonly ForgeTypeId Display = new ForgeTypeId("autodesk.parameter.group:display-1.0.0");
        public static readonly ForgeTypeId DivisionGeometry = new ForgeTypeId("autodesk.parameter.group:divisionGeometry-1.0.0");
        public static readonly ForgeTypeId Electrical = new ForgeTypeId("autodesk.parameter.group:electrical-1.0.0");
        public static readonly ForgeTypeId ElectricalAnalysis = new ForgeTypeId("autodesk.parameter.group:electricalAnalysis-1.0.0");
        public static readonly ForgeTypeId ElectricalCircuiting = new ForgeTypeId("autodesk.parameter.group:electricalCircuiting-1.0.0");
        public static readonly ForgeTypeId ElectricalEngineering = new ForgeTypeId("autodesk.parameter.group:electricalEngineering-1.0.0");
        public static readonly ForgeTypeId ElectricalLighting = new ForgeTypeId("autodesk.parameter.group:electricalLighting-1.0.0");
        public static readonly ForgeTypeId ElectricalLoads = new ForgeTypeId("autodesk.parameter.group:electricalLoads-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysis = new ForgeTypeId("autodesk.parameter.group:energyAnalysis-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisAdvanced = new ForgeTypeId("autodesk.parameter.group:energyAnalysisAdvanced-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisBldgConsMtlThermalProps = new ForgeTypeId("autodesk.parameter.group:energyAnalysisBldgConsMtlThermalProps-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisBuildingData = new ForgeTypeId("autodesk.parameter.group:energyAnalysisBuildingData-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisConceptualModel = new ForgeTypeId("autodesk.parameter.group:energyAnalysisConceptualModel-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisDetailedAndConceptualModels = new ForgeTypeId("autodesk.parameter.group:energyAnalysisDetailedAndConceptualModels-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisDetailedModel = new ForgeTypeId("autodesk.parameter.group:energyAnalysisDetailedModel-1.0.0");
        public static readonly ForgeTypeId EnergyAnalysisRoomSpaceData = new ForgeTypeId("autodesk.parameter.group:energyAnalysisRoomSpaceData-1.0.0");
        public static readonly ForgeTypeId FabricationProductData = new ForgeTypeId("autodesk.parameter.group:fabricationProductData-1.0.0");
        public static readonly ForgeTypeId FireProtection = new ForgeTypeId("autodesk.parameter.group:fireProtection-1.0.0");
        public static readonly ForgeTypeId Fitting = new ForgeTypeId("autodesk.parameter.group:fitting-1.0.0");
        public static readonly ForgeTypeId Flexible = new ForgeTypeId("autodesk.parameter.group:flexible-1.0.0");
        public static readonly ForgeTypeId Forces = new ForgeTypeId("autodesk.parameter.group:forces-1.0.0");
        public static readonly ForgeTypeId General = new ForgeTypeId("autodesk.parameter.group:general-1.0.0");
        public static readonly ForgeTypeId GeoLocation = new ForgeTypeId("autodesk.parameter.group:geoLocation-1.0.0");
        public static readonly ForgeTypeId Geometry = new ForgeTypeId("autodesk.parameter.group:geometry-1.0.0");
        public static readonly ForgeTypeId GeometryPositioning = new ForgeTypeId("autodesk.parameter.group:geometryPositioning-1.0.0");
        public static readonly ForgeTypeId Graphics = new ForgeTypeId("autodesk.parameter.group:graphics-1.0.0");
        public static readonly ForgeTypeId GreenBuilding = new ForgeTypeId("autodesk.parameter.group:greenBuilding-1.0.0");
        public static readonly ForgeTypeId IdentityData = new ForgeTypeId("autodesk.parameter.group:identityData-1.0.0");
        public static readonly ForgeTypeId Ifc = new ForgeTypeId("autodesk.parameter.group:ifc-1.0.0");
        public static readonly ForgeTypeId Insulation = new ForgeTypeId("autodesk.parameter.group:insulation-1.0.0");
        public static readonly ForgeTypeId Length = new ForgeTypeId("autodesk.parameter.group:length-1.0.0");
        public static readonly ForgeTypeId LightPhotometrics = new ForgeTypeId("autodesk.parameter.group:lightPhotometrics-1.0.0");
        public static readonly ForgeTypeId Lining = new ForgeTypeId("autodesk.parameter.group:lining-1.0.0");
        public static readonly ForgeTypeId Materials = new ForgeTypeId("autodesk.parameter.group:materials-1.0.0");
        public static readonly ForgeTypeId Mechanical = new ForgeTypeId("autodesk.parameter.group:mechanical-1.0.0");
        public static readonly ForgeTypeId MechanicalAirflow = new ForgeTypeId("autodesk.parameter.group:mechanicalAirflow-1.0.0");
        public static readonly ForgeTypeId MechanicalLoads = new ForgeTypeId("autodesk.parameter.group:mechanicalLoads-1.0.0");
        public static readonly ForgeTypeId Moments = new ForgeTypeId("autodesk.parameter.group:moments-1.0.0");
        public static readonly ForgeTypeId Nodes = new ForgeTypeId("autodesk.parameter.group:nodes-1.0.0");
        public static readonly ForgeTypeId OverallLegend = new ForgeTypeId("autodesk.parameter.group:overallLegend-1.0.0");
        public static readonly ForgeTypeId Pattern = new ForgeTypeId("autodesk.parameter.group:pattern-1.0.0");
        public static readonly ForgeTypeId PatternApplication = new ForgeTypeId("autodesk.parameter.group:patternApplication-1.0.0");
        public static readonly ForgeTypeId Phasing = new ForgeTypeId("autodesk.parameter.group:phasing-1.0.0");
        public static readonly ForgeTypeId Plumbing = new ForgeTypeId("autodesk.parameter.group:plumbing-1.0.0");
        public static readonly ForgeTypeId PrimaryEnd = new ForgeTypeId("autodesk.parameter.group:primaryEnd-1.0.0");
        public static readonly ForgeTypeId PrimaryUnits = new ForgeTypeId("autodesk.parameter.group:primaryUnits-1.0.0");
        public static readonly ForgeTypeId Profile = new ForgeTypeId("autodesk.parameter.group:profile-1.0.0");
        public static readonly ForgeTypeId Profilen1 = new ForgeTypeId("autodesk.parameter.group:profilen1-1.0.0");
        public static readonly ForgeTypeId Profilen2 = new ForgeTypeId("autodesk.parameter.group:profilen2-1.0.0");
        public static readonly ForgeTypeId RailingSystemFamilyHandrails = new ForgeTypeId("autodesk.parameter.group:railingSystemFamilyHandrails-1.0.0");
        public static readonly ForgeTypeId RailingSystemFamilySegmentPattern = new ForgeTypeId("autodesk.parameter.group:railingSystemFamilySegmentPattern-1.0.0");
        public static readonly ForgeTypeId RailingSystemFamilyTopRail = new ForgeTypeId("autodesk.parameter.group:railingSystemFamilyTopRail-1.0.0");
        public static readonly ForgeTypeId RailingSystemSecondaryFamilyHandrails = new ForgeTypeId("autodesk.parameter.group:railingSystemSecondaryFamilyHandrails-1.0.0");
        public static readonly ForgeTypeId RailingSystemSegmentPatternRemainder = new ForgeTypeId("autodesk.parameter.group:railingSystemSegmentPatternRemainder-1.0.0");
        public static readonly ForgeTypeId RailingSystemSegmentPatternRepeat = new ForgeTypeId("autodesk.parameter.group:railingSystemSegmentPatternRepeat-1.0.0");
        public static readonly ForgeTypeId RailingSystemSegmentPosts = new ForgeTypeId("autodesk.parameter.group:railingSystemSegmentPosts-1.0.0");
        public static readonly ForgeTypeId RailingSystemSegmentUGrid = new ForgeTypeId("autodesk.parameter.group:railingSystemSegmentUGrid-1.0.0");
        public static readonly ForgeTypeId RailingSystemSegmentVGrid = new ForgeTypeId("autodesk.parameter.group:railingSystemSegmentVGrid-1.0.0");
        public static readonly ForgeTypeId RebarArray = new ForgeTypeId("autodesk.parameter.group:rebarArray-1.0.0");
        public static readonly ForgeTypeId RebarSystemLayers = new ForgeTypeId("autodesk.parameter.group:rebarSystemLayers-1.0.0");
        public static readonly ForgeTypeId Reference = new ForgeTypeId("autodesk.parameter.group:reference-1.0.0");
        public static readonly ForgeTypeId ReleasesMemberForces = new ForgeTypeId("autodesk.parameter.group:releasesMemberForces-1.0.0");
        public static readonly ForgeTypeId RotationAbout = new ForgeTypeId("autodesk.parameter.group:rotationAbout-1.0.0");
        public static readonly ForgeTypeId RouteAnalysis = new ForgeTypeId("autodesk.parameter.group:routeAnalysis-1.0.0");
        public static readonly ForgeTypeId SecondaryEnd = new ForgeTypeId("autodesk.parameter.group:secondaryEnd-1.0.0");
        public static readonly ForgeTypeId SegmentsFittings = new ForgeTypeId("autodesk.parameter.group:segmentsFittings-1.0.0");
        public static readonly ForgeTypeId SlabShapeEdit = new ForgeTypeId("autodesk.parameter.group:slabShapeEdit-1.0.0");
        public static readonly ForgeTypeId SplitProfileDimensions = new ForgeTypeId("autodesk.parameter.group:splitProfileDimensions-1.0.0");
        public static readonly ForgeTypeId StairRisers = new ForgeTypeId("autodesk.parameter.group:stairRisers-1.0.0");
        public static readonly ForgeTypeId StairStringers = new ForgeTypeId("autodesk.parameter.group:stairStringers-1.0.0");
        public static readonly ForgeTypeId StairTreads = new ForgeTypeId("autodesk.parameter.group:stairTreads-1.0.0");
        public static readonly ForgeTypeId StairsCalculatorRules = new ForgeTypeId("autodesk.parameter.group:stairsCalculatorRules-1.0.0");
        public static readonly ForgeTypeId StairsOpenEndConnection = new ForgeTypeId("autodesk.parameter.group:stairsOpenEndConnection-1.0.0");
        public static readonly ForgeTypeId StairsSupports = new ForgeTypeId("autodesk.parameter.group:stairsSupports-1.0.0");
        public static readonly ForgeTypeId StairsTreadsRisers = new ForgeTypeId("autodesk.parameter.group:stairsTreadsRisers-1.0.0");
        public static readonly ForgeTypeId StairsWinders = new ForgeTypeId("autodesk.parameter.group:stairsWinders-1.0.0");
        public static readonly ForgeTypeId Structural = new ForgeTypeId("autodesk.parameter.group:structural-1.0.0");
        public static readonly ForgeTypeId StructuralAnalysis = new ForgeTypeId("autodesk.parameter.group:structuralAnalysis-1.0.0");
        public static readonly ForgeTypeId StructuralSectionGeometry = new ForgeTypeId("autodesk.parameter.group:structuralSectionGeometry-1.0.0");
        public static readonly ForgeTypeId Support = new ForgeTypeId("autodesk.parameter.group:support-1.0.0");
        public static readonly ForgeTypeId SystemtypeRisedrop = new ForgeTypeId("autodesk.parameter.group:systemtypeRisedrop-1.0.0");
        public static readonly ForgeTypeId Termination = new ForgeTypeId("autodesk.parameter.group:termination-1.0.0");
        public static readonly ForgeTypeId Text = new ForgeTypeId("autodesk.parameter.group:text-1.0.0");
        public static readonly ForgeTypeId Title = new ForgeTypeId("autodesk.parameter.group:title-1.0.0");
        public static readonly ForgeTypeId TranslationIn = new ForgeTypeId("autodesk.parameter.group:translationIn-1.0.0");
        public static readonly ForgeTypeId TrussFamilyBottomChord = new ForgeTypeId("autodesk.parameter.group:trussFamilyBottomChord-1.0.0");
        public static readonly ForgeTypeId TrussFamilyDiagWeb = new ForgeTypeId("autodesk.parameter.group:trussFamilyDiagWeb-1.0.0");
        public static readonly ForgeTypeId TrussFamilyTopChord = new ForgeTypeId("autodesk.parameter.group:trussFamilyTopChord-1.0.0");
        public static readonly ForgeTypeId TrussFamilyVertWeb = new ForgeTypeId("autodesk.parameter.group:trussFamilyVertWeb-1.0.0");
        public static readonly ForgeTypeId Underlay = new ForgeTypeId("autodesk.parameter.group:underlay-1.0.0");
        public static readonly ForgeTypeId ViewCamera = new ForgeTypeId("autodesk.parameter.group:viewCamera-1.0.0");
        public static readonly ForgeTypeId ViewExtents = new ForgeTypeId("autodesk.parameter.group:viewExtents-1.0.0");
        public static readonly ForgeTypeId Visibility = new ForgeTypeId("autodesk.parameter.group:visibility-1.0.0");
        public static readonly ForgeTypeId WallCrossSectionDefinition = new ForgeTypeId("autodesk.parameter.group:wallCrossSectionDefinition-1.0.0");
    }

    public static class UnitTypeId
    {
        public static readonly ForgeTypeId Feet = new ForgeTypeId("autodesk.unit.unit:feet-1.0.1");
        public static readonly ForgeTypeId Millimeters = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");
    }

    public static class UnitUtils
    {
        // Units per foot, the internal length unit.
        private static readonly Dictionary<ForgeTypeId, double> perFoot = new Dictionary<ForgeTypeId, double>
        {
            { UnitTypeId.Feet, 1.0 },
            { UnitTypeId.Millimeters, 304.8 },
        };

        // The measurable specs: those declared on SpecTypeId itself, not in its nested Boolean/Int/Reference/String.
        private static readonly HashSet<ForgeTypeId> measurable = new HashSet<ForgeTypeId>(
            typeof(SpecTypeId).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (ForgeTypeId)f.GetValue(null)));

        public static bool IsMeasurableSpec(ForgeTypeId specTypeId) => measurable.Contains(specTypeId);

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);

        public static double Convert(double value, ForgeTypeId currentUnitTypeId, ForgeTypeId desiredUnitTypeId)
        {
            return ConvertFromInternalUnits(ConvertToInternalUnits(value, currentUnitTypeId), desiredUnitTypeId);
        }

        /// <summary>
        /// Only feet and millimetres are known, so any other unit throws here, even one Revit
        /// converts. Every unit is also treated as a length per foot whatever spec it belongs to,
        /// whereas Revit converts units of every spec.
        /// </summary>
        private static double Factor(ForgeTypeId unitTypeId)
        {
            if (unitTypeId is null || !perFoot.TryGetValue(unitTypeId, out double f))
            {
                throw new Exceptions.ArgumentException("unitTypeId is not a known unit.");
            }
            return f;
        }
    }

    public static class LabelUtils
    {
        // "autodesk.parameter.group:identityData-1.0.0" gives "Identity Data".
        public static string GetLabelForGroup(ForgeTypeId groupTypeId)
        {
            // Labels here are made by splitting the camel-case name in the id, in English only.
            // Revit takes them from its own localized table, so they can differ: Revit shows the
            // Ifc group as "IFC Parameters", while this gives "Ifc".
            Match m = Regex.Match(groupTypeId?.TypeId ?? string.Empty, @"^autodesk\.parameter\.group:(\w+)-");
            if (!m.Success)
            {
                throw new Exceptions.ArgumentException("groupTypeId is not a parameter group.");
            }
            string words = Regex.Replace(m.Groups[1].Value, "(?<=[a-z0-9])([A-Z])", " $1");
            return char.ToUpperInvariant(words[0]) + words.Substring(1);
        }
    }

    public class FormatOptions
    {
        private ForgeTypeId unitTypeId;
        private ForgeTypeId symbolTypeId;

        public FormatOptions(ForgeTypeId unitTypeId, ForgeTypeId symbolTypeId)
        {
            this.unitTypeId = unitTypeId;
            this.symbolTypeId = symbolTypeId;
        }

        public ForgeTypeId GetUnitTypeId() => unitTypeId;

        public ForgeTypeId GetSymbolTypeId() => symbolTypeId;

        /// <summary>
        /// Any id is accepted here, whereas Revit checks that the symbol is valid for the unit.
        /// </summary>
        public void SetSymbolTypeId(ForgeTypeId symbolTypeId) => this.symbolTypeId = symbolTypeId;
    }

    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> formats = new Dictionary<ForgeTypeId, FormatOptions>();

        /// <summary>
        /// Every spec starts here with empty unit and symbol ids until one is set. A Revit
        /// document's Units give each measurable spec a real default unit.
        /// </summary>
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId)
        {
            if (!UnitUtils.IsMeasurableSpec(specTypeId))
            {
                throw new Exceptions.ArgumentException("specTypeId is not a measurable spec.");
            }
            if (!formats.TryGetValue(specTypeId, out FormatOptions fo))
            {
                formats[specTypeId] = fo = new FormatOptions(new ForgeTypeId(), new ForgeTypeId());
            }
            return fo;
        }

        /// <summary>
        /// Only the spec is checked here, whereas Revit also rejects options whose unit is not
        /// valid for that spec.
        /// </summary>
        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options)
        {
            GetFormatOptions(specTypeId);
            formats[specTypeId] = options;
        }
    }

    public enum UnitType
    {
        UT_WireSize = 0,
        UT_Weight_per_Unit_Length = 1,
        UT_Weight = 2,
        UT_Electrical_Wattage = 3,
        UT_Warping_Constant = 4,
        UT_Volume = 5,
        UT_UnitWeight = 6,
        UT_HVAC_ThermalResistance = 7,
        UT_HVAC_ThermalMass = 8,
        UT_ThermalExpansion = 9,
        UT_HVAC_ThermalConductivity = 10,
        UT_Surface_Area = 11,
        UT_Structural_Velocity = 12,
        UT_Structural_Frequency = 13,
        UT_Stress = 14,
        UT_HVAC_SpecificHeatOfVaporization = 15,
        UT_HVAC_SpecificHeat = 16,
        UT_Slope = 17,
        UT_SiteAngle = 18,
        UT_SheetLength = 19,
        UT_Section_Property = 20,
        UT_Section_Modulus = 21,
        UT_Section_Dimension = 22,
        UT_Section_Area = 23,
        UT_ForceLengthPerAngle = 24,
        UT_LinearForceLengthPerAngle = 25,
        UT_Rotation = 26,
        UT_Reinforcement_Volume = 27,
        UT_Reinforcement_Spacing = 28,
        UT_Reinforcement_Length = 29,
        UT_Reinforcement_Cover = 30,
        UT_Reinforcement_Area_per_Unit_Length = 31,
        UT_Reinforcement_Area = 32,
        UT_Pulsation = 33,
        UT_ForcePerLength = 34,
        UT_Piping_Volume = 35,
        UT_Piping_Viscosity = 36,
        UT_Piping_Velocity = 37,
        UT_Piping_TemperatureDifference = 38,
        UT_Piping_Temperature = 39,
        UT_Piping_Slope = 40,
        UT_Piping_Roughness = 41,
        UT_Piping_Pressure = 42,
        UT_PipeMass = 43,
        UT_Piping_Friction = 44,
        UT_Piping_Density = 45,
        UT_PipeSize = 46,
        UT_PipeMassPerUnitLength = 47,
        UT_PipeInsulationThickness = 48,
        UT_PipeDimension = UT_Pipe_Dimension,
        UT_HVAC_Permeability = 49,
        UT_Period = 50,
        UT_Number = 51,
        UT_MomentScale = 52,
        UT_Moment_of_Inertia = 53,
        UT_Moment = 54,
        UT_Mass_per_Unit_Length = 55,
        UT_MassPerUnitArea = 56,
        UT_MassDensity = 57,
        UT_Mass = 58,
        UT_Electrical_Luminous_Intensity = 59,
        UT_Electrical_Luminous_Flux = 60,
        UT_Electrical_Luminance = 61,
        UT_LinearMomentScale = UT_LinearMoment_Scale,
        UT_LinearMoment = 62,
        UT_LinearForceScale = 63,
        UT_LinearForce = 64,
        UT_LinearForcePerLength = 65,
        UT_Length = 66,
        UT_Electrical_Illuminance = 67,
        UT_HVAC_Viscosity = 68,
        UT_HVAC_Velocity = 69,
        UT_HVAC_TemperatureDifference = 70,
        UT_HVAC_Temperature = 71,
        UT_HVAC_Slope = 72,
        UT_HVAC_Roughness = 73,
        UT_HVAC_Pressure = 74,
        UT_HVAC_Power_Density = 75,
        UT_HVAC_Power = 76,
        UT_HVAC_Friction = 77,
        UT_HVAC_Energy = 78,
        UT_HVAC_Density = 79,
        UT_HVAC_Heating_Load_Divided_By_Volume = 80,
        UT_HVAC_Heating_Load_Divided_By_Area = 81,
        UT_HVAC_Heating_Load = 82,
        UT_HVAC_CoefficientOfHeatTransfer = 83,
        UT_HVAC_HeatGain = 84,
        UT_ForceScale = 85,
        UT_Force = 86,
        UT_Piping_Flow = 87,
        UT_HVAC_Factor = 88,
        UT_Energy = 89,
        UT_Electrical_TemperatureDifference = 90,
        UT_Electrical_Temperature = 91,
        UT_Electrical_Resistivity = 92,
        UT_Electrical_Power_Density = 93,
        UT_Electrical_Power = 94,
        UT_Electrical_Potential = 95,
        UT_Electrical_Frequency = 96,
        UT_Electrical_Efficacy = 97,
        UT_HVAC_DuctSize = 98,
        UT_HVAC_DuctLiningThickness = 99,
        UT_HVAC_DuctInsulationThickness = 100,
        UT_Displacement_Deflection = 101,
        UT_Electrical_Demand_Factor = 102,
        UT_DecSheetLength = 103,
        UT_Electrical_Current = 104,
        UT_Currency = 105,
        UT_HVAC_CrossSection = 106,
        UT_Crack_Width = 107,
        UT_HVAC_Cooling_Load_Divided_By_Volume = 108,
        UT_HVAC_Cooling_Load_Divided_By_Area = 109,
        UT_HVAC_Cooling_Load = 110,
        UT_Electrical_ConduitSize = 111,
        UT_Color_Temperature = 112,
        UT_Electrical_CableTraySize = 113,
        UT_Bar_Diameter = 114,
        UT_AreaForcePerLength = 115,
        UT_AreaForceScale = 116,
        UT_AreaForce = 117,
        UT_HVAC_Area_Divided_By_Heating_Load = 118,
        UT_HVAC_Area_Divided_By_Cooling_Load = 119,
        UT_Area = 120,
        UT_Electrical_Apparent_Power = 121,
        UT_Angle = 122,
        UT_HVAC_Airflow_Divided_By_Volume = 123,
        UT_HVAC_Airflow_Divided_By_Cooling_Load = 124,
        UT_HVAC_Airflow_Density = 125,
        UT_HVAC_Airflow = 126,
        UT_Acceleration = 127,
        UT_TimeInterval = 128,
        UT_Speed = 129,
        UT_Stationing = 130,
        UT_LinearMoment_Scale = 131,
        UT_Pipe_Dimension = 132,
    }

    public enum DisplayUnitType
    {
        DUT_METERS = 0,
        DUT_CENTIMETERS = 1,
        DUT_MILLIMETERS = 2,
        DUT_DECIMAL_FEET = 3,
        DUT_FEET_FRACTIONAL_INCHES = 4,
        DUT_FRACTIONAL_INCHES = 5,
        DUT_DECIMAL_INCHES = 6,
        DUT_ACRES = 7,
        DUT_HECTARES = 8,
        DUT_METERS_CENTIMETERS = 9,
        DUT_CUBIC_YARDS = 10,
        DUT_SQUARE_FEET = 11,
        DUT_SQUARE_METERS = 12,
        DUT_CUBIC_FEET = 13,
        DUT_CUBIC_METERS = 14,
        DUT_DECIMAL_DEGREES = 15,
        DUT_DEGREES_AND_MINUTES = 16,
        DUT_GENERAL = 17,
        DUT_FIXED = 18,
        DUT_PERCENTAGE = 19,
        DUT_SQUARE_INCHES = 20,
        DUT_SQUARE_CENTIMETERS = 21,
        DUT_SQUARE_MILLIMETERS = 22,
        DUT_CUBIC_INCHES = 23,
        DUT_CUBIC_CENTIMETERS = 24,
        DUT_CUBIC_MILLIMETERS = 25,
        DUT_LITERS = 26,
        DUT_GALLONS_US = 27,
        DUT_KILOGRAMS_PER_CUBIC_METER = 28,
        DUT_POUNDS_MASS_PER_CUBIC_FOOT = 29,
        DUT_POUNDS_MASS_PER_CUBIC_INCH = 30,
        DUT_BRITISH_THERMAL_UNITS = 31,
        DUT_CALORIES = 32,
        DUT_KILOCALORIES = 33,
        DUT_JOULES = 34,
        DUT_KILOWATT_HOURS = 35,
        DUT_THERMS = 36,
        DUT_INCHES_OF_WATER_PER_100FT = 37,
        DUT_PASCALS_PER_METER = 38,
        DUT_WATTS = 39,
        DUT_KILOWATTS = 40,
        DUT_BRITISH_THERMAL_UNITS_PER_SECOND = 41,
        DUT_BRITISH_THERMAL_UNITS_PER_HOUR = 42,
        DUT_CALORIES_PER_SECOND = 43,
        DUT_KILOCALORIES_PER_SECOND = 44,
        DUT_WATTS_PER_SQUARE_FOOT = 45,
        DUT_WATTS_PER_SQUARE_METER = 46,
        DUT_INCHES_OF_WATER = 47,
        DUT_PASCALS = 48,
        DUT_KILOPASCALS = 49,
        DUT_MEGAPASCALS = 50,
        DUT_POUNDS_FORCE_PER_SQUARE_INCH = 51,
        DUT_INCHES_OF_MERCURY = 52,
        DUT_MILLIMETERS_OF_MERCURY = 53,
        DUT_ATMOSPHERES = 54,
        DUT_BARS = 55,
        DUT_FAHRENHEIT = 56,
        DUT_CELSIUS = 57,
        DUT_KELVIN = 58,
        DUT_RANKINE = 59,
        DUT_FEET_PER_MINUTE = 60,
        DUT_METERS_PER_SECOND = 61,
        DUT_CENTIMETERS_PER_MINUTE = 62,
        DUT_CUBIC_FEET_PER_MINUTE = 63,
        DUT_LITERS_PER_SECOND = 64,
        DUT_CUBIC_METERS_PER_SECOND = 65,
        DUT_CUBIC_METERS_PER_HOUR = 66,
        DUT_GALLONS_US_PER_MINUTE = 67,
        DUT_GALLONS_US_PER_HOUR = 68,
        DUT_AMPERES = 69,
        DUT_KILOAMPERES = 70,
        DUT_MILLIAMPERES = 71,
        DUT_VOLTS = 72,
        DUT_KILOVOLTS = 73,
        DUT_MILLIVOLTS = 74,
        DUT_HERTZ = 75,
        DUT_CYCLES_PER_SECOND = 76,
        DUT_LUX = 77,
        DUT_FOOTCANDLES = 78,
        DUT_FOOTLAMBERTS = 79,
        DUT_CANDELAS_PER_SQUARE_METER = 80,
        DUT_CANDELAS = 81,
        DUT_CANDLEPOWER = 82,
        DUT_LUMENS = 83,
        DUT_VOLT_AMPERES = 84,
        DUT_KILOVOLT_AMPERES = 85,
        DUT_HORSEPOWER = 86,
        DUT_NEWTONS = 87,
        DUT_DECANEWTONS = 88,
        DUT_KILONEWTONS = 89,
        DUT_MEGANEWTONS = 90,
        DUT_KIPS = 91,
        DUT_KILOGRAMS_FORCE = 92,
        DUT_TONNES_FORCE = 93,
        DUT_POUNDS_FORCE = 94,
        DUT_NEWTONS_PER_METER = 95,
        DUT_DECANEWTONS_PER_METER = 96,
        DUT_KILONEWTONS_PER_METER = 97,
        DUT_MEGANEWTONS_PER_METER = 98,
        DUT_KIPS_PER_FOOT = 99,
        DUT_KILOGRAMS_FORCE_PER_METER = 100,
        DUT_TONNES_FORCE_PER_METER = 101,
        DUT_POUNDS_FORCE_PER_FOOT = 102,
        DUT_NEWTONS_PER_SQUARE_METER = 103,
        DUT_DECANEWTONS_PER_SQUARE_METER = 104,
        DUT_KILONEWTONS_PER_SQUARE_METER = 105,
        DUT_MEGANEWTONS_PER_SQUARE_METER = 106,
        DUT_KIPS_PER_SQUARE_FOOT = 107,
        DUT_KILOGRAMS_FORCE_PER_SQUARE_METER = 108,
        DUT_TONNES_FORCE_PER_SQUARE_METER = 109,
        DUT_POUNDS_FORCE_PER_SQUARE_FOOT = 110,
        DUT_NEWTON_METERS = 111,
        DUT_DECANEWTON_METERS = 112,
        DUT_KILONEWTON_METERS = 113,
        DUT_MEGANEWTON_METERS = 114,
        DUT_KIP_FEET = 115,
        DUT_KILOGRAM_FORCE_METERS = 116,
        DUT_TONNE_FORCE_METERS = 117,
        DUT_POUND_FORCE_FEET = 118,
        DUT_METERS_PER_KILONEWTON = 119,
        DUT_FEET_PER_KIP = 120,
        DUT_SQUARE_METERS_PER_KILONEWTON = 121,
        DUT_SQUARE_FEET_PER_KIP = 122,
        DUT_CUBIC_METERS_PER_KILONEWTON = 123,
        DUT_CUBIC_FEET_PER_KIP = 124,
        DUT_INV_KILONEWTONS = 125,
        DUT_INV_KIPS = 126,
        DUT_FEET_OF_WATER_PER_100FT = 127,
        DUT_FEET_OF_WATER = 128,
        DUT_PASCAL_SECONDS = 129,
        DUT_POUNDS_MASS_PER_FOOT_SECOND = 130,
        DUT_CENTIPOISES = 131,
        DUT_FEET_PER_SECOND = 132,
        DUT_KIPS_PER_SQUARE_INCH = 133,
        DUT_KILONEWTONS_PER_CUBIC_METER = 134,
        DUT_POUNDS_FORCE_PER_CUBIC_FOOT = 135,
        DUT_KIPS_PER_CUBIC_INCH = 136,
        DUT_INV_DEGREES_FAHRENHEIT = 137,
        DUT_INV_DEGREES_CELSIUS = 138,
        DUT_NEWTON_METERS_PER_METER = 139,
        DUT_DECANEWTON_METERS_PER_METER = 140,
        DUT_KILONEWTON_METERS_PER_METER = 141,
        DUT_MEGANEWTON_METERS_PER_METER = 142,
        DUT_KIP_FEET_PER_FOOT = 143,
        DUT_KILOGRAM_FORCE_METERS_PER_METER = 144,
        DUT_TONNE_FORCE_METERS_PER_METER = 145,
        DUT_POUND_FORCE_FEET_PER_FOOT = 146,
        DUT_POUNDS_MASS_PER_FOOT_HOUR = 147,
        DUT_KIPS_PER_INCH = 148,
        DUT_KIPS_PER_CUBIC_FOOT = 149,
        DUT_KIP_FEET_PER_DEGREE = 150,
        DUT_KILONEWTON_METERS_PER_DEGREE = 151,
        DUT_KIP_FEET_PER_DEGREE_PER_FOOT = 152,
        DUT_KILONEWTON_METERS_PER_DEGREE_PER_METER = 153,
        DUT_WATTS_PER_SQUARE_METER_KELVIN = 154,
        DUT_BRITISH_THERMAL_UNITS_PER_HOUR_SQUARE_FOOT_FAHRENHEIT = 155,
        DUT_CUBIC_FEET_PER_MINUTE_SQUARE_FOOT = 156,
        DUT_LITERS_PER_SECOND_SQUARE_METER = 157,
        DUT_RATIO_10 = 158,
        DUT_RATIO_12 = 159,
        DUT_SLOPE_DEGREES = 160,
        DUT_RISE_OVER_INCHES = 161,
        DUT_RISE_OVER_FOOT = 162,
        DUT_RISE_OVER_MMS = 163,
        DUT_WATTS_PER_CUBIC_FOOT = 164,
        DUT_WATTS_PER_CUBIC_METER = 165,
        DUT_BRITISH_THERMAL_UNITS_PER_HOUR_SQUARE_FOOT = 166,
        DUT_BRITISH_THERMAL_UNITS_PER_HOUR_CUBIC_FOOT = 167,
        DUT_TON_OF_REFRIGERATION = 168,
        DUT_CUBIC_FEET_PER_MINUTE_CUBIC_FOOT = 169,
        DUT_LITERS_PER_SECOND_CUBIC_METER = 170,
        DUT_CUBIC_FEET_PER_MINUTE_TON_OF_REFRIGERATION = 171,
        DUT_LITERS_PER_SECOND_KILOWATTS = 172,
        DUT_SQUARE_FEET_PER_TON_OF_REFRIGERATION = 173,
        DUT_SQUARE_METERS_PER_KILOWATTS = 174,
        DUT_CURRENCY = 175,
        DUT_LUMENS_PER_WATT = 176,
        DUT_SQUARE_FEET_PER_THOUSAND_BRITISH_THERMAL_UNITS_PER_HOUR = 177,
        DUT_KILONEWTONS_PER_SQUARE_CENTIMETER = 178,
        DUT_NEWTONS_PER_SQUARE_MILLIMETER = 179,
        DUT_KILONEWTONS_PER_SQUARE_MILLIMETER = 180,
        DUT_RISE_OVER_120_INCHES = 181,
        DUT_1_RATIO = 182,
        DUT_RISE_OVER_10_FEET = 183,
        DUT_HOUR_SQUARE_FOOT_FAHRENHEIT_PER_BRITISH_THERMAL_UNIT = 184,
        DUT_SQUARE_METER_KELVIN_PER_WATT = 185,
        DUT_BRITISH_THERMAL_UNIT_PER_FAHRENHEIT = 186,
        DUT_JOULES_PER_KELVIN = 187,
        DUT_KILOJOULES_PER_KELVIN = 188,
        DUT_KILOGRAMS_MASS = 189,
        DUT_TONNES_MASS = 190,
        DUT_POUNDS_MASS = 191,
        DUT_METERS_PER_SECOND_SQUARED = 192,
        DUT_KILOMETERS_PER_SECOND_SQUARED = 193,
        DUT_INCHES_PER_SECOND_SQUARED = 194,
        DUT_FEET_PER_SECOND_SQUARED = 195,
        DUT_MILES_PER_SECOND_SQUARED = 196,
        DUT_FEET_TO_THE_FOURTH_POWER = 197,
        DUT_INCHES_TO_THE_FOURTH_POWER = 198,
        DUT_MILLIMETERS_TO_THE_FOURTH_POWER = 199,
        DUT_CENTIMETERS_TO_THE_FOURTH_POWER = 200,
        DUT_METERS_TO_THE_FOURTH_POWER = 201,
        DUT_FEET_TO_THE_SIXTH_POWER = 202,
        DUT_INCHES_TO_THE_SIXTH_POWER = 203,
        DUT_MILLIMETERS_TO_THE_SIXTH_POWER = 204,
        DUT_CENTIMETERS_TO_THE_SIXTH_POWER = 205,
        DUT_METERS_TO_THE_SIXTH_POWER = 206,
        DUT_SQUARE_FEET_PER_FOOT = 207,
        DUT_SQUARE_INCHES_PER_FOOT = 208,
        DUT_SQUARE_MILLIMETERS_PER_METER = 209,
        DUT_SQUARE_CENTIMETERS_PER_METER = 210,
        DUT_SQUARE_METERS_PER_METER = 211,
        DUT_KILOGRAMS_MASS_PER_METER = 212,
        DUT_POUNDS_MASS_PER_FOOT = 213,
        DUT_RADIANS = 214,
        DUT_GRADS = 215,
        DUT_RADIANS_PER_SECOND = 216,
        DUT_MILISECONDS = 217,
        DUT_SECONDS = 218,
        DUT_MINUTES = 219,
        DUT_HOURS = 220,
        DUT_KILOMETERS_PER_HOUR = 221,
        DUT_MILES_PER_HOUR = 222,
        DUT_KILOJOULES = 223,
        DUT_KILOGRAMS_MASS_PER_SQUARE_METER = 224,
        DUT_POUNDS_MASS_PER_SQUARE_FOOT = 225,
        DUT_WATTS_PER_METER_KELVIN = 226,
        DUT_JOULES_PER_GRAM_CELSIUS = 227,
        DUT_JOULES_PER_GRAM = 228,
        DUT_NANOGRAMS_PER_PASCAL_SECOND_SQUARE_METER = 229,
        DUT_OHM_METERS = 230,
        DUT_BRITISH_THERMAL_UNITS_PER_HOUR_FOOT_FAHRENHEIT = 231,
        DUT_BRITISH_THERMAL_UNITS_PER_POUND_FAHRENHEIT = 232,
        DUT_BRITISH_THERMAL_UNITS_PER_POUND = 233,
        DUT_GRAINS_PER_HOUR_SQUARE_FOOT_INCH_MERCURY = 234,
        DUT_PER_MILLE = 235,
        DUT_DECIMETERS = 236,
        DUT_JOULES_PER_KILOGRAM_CELSIUS = 237,
        DUT_MICROMETERS_PER_METER_CELSIUS = 238,
        DUT_MICROINCHES_PER_INCH_FAHRENHEIT = 239,
        DUT_USTONNES_MASS = 240,
        DUT_USTONNES_FORCE = 241,
        DUT_LITERS_PER_MINUTE = 242,
        DUT_FAHRENHEIT_DIFFERENCE = 243,
        DUT_CELSIUS_DIFFERENCE = 244,
        DUT_KELVIN_DIFFERENCE = 245,
        DUT_RANKINE_DIFFERENCE = 246,
        DUT_STATIONING_METERS = 247,
        DUT_STATIONING_FEET = 248,
        DUT_CUBIC_FEET_PER_HOUR = 249,
        DUT_LITERS_PER_HOUR = 250,
        DUT_RATIO_TO_1 = 251,
        DUT_DECIMAL_US_SURVEY_FEET = 252,
    }

    public enum UnitSymbolType
    {
        UST_M = 0,
        UST_CM = 1,
        UST_MM = 2,
        UST_LF = 3,
        UST_FOOT_SINGLE_QUOTE = 4,
        UST_FT = 5,
        UST_INCH_DOUBLE_QUOTE = 6,
        UST_IN = 7,
        UST_ACRES = 8,
        UST_HECTARES = 9,
        UST_CY = 10,
        UST_SF = 11,
        UST_FT_SUP_2 = 12,
        UST_FT_CARET_2 = 13,
        UST_M_SUP_2 = 14,
        UST_M_CARET_2 = 15,
        UST_CF = 16,
        UST_FT_SUP_3 = 17,
        UST_FT_CARET_3 = 18,
        UST_M_SUP_3 = 19,
        UST_M_CARET_3 = 20,
        UST_DEGREE_SYMBOL = 21,
        UST_PERCENT_SIGN = 22,
        UST_IN_SUP_2 = 23,
        UST_IN_CARET_2 = 24,
        UST_CM_SUP_2 = 25,
        UST_CM_CARET_2 = 26,
        UST_MM_SUP_2 = 27,
        UST_MM_CARET_2 = 28,
        UST_IN_SUP_3 = 29,
        UST_IN_CARET_3 = 30,
        UST_CM_SUP_3 = 31,
        UST_CM_CARET_3 = 32,
        UST_MM_SUP_3 = 33,
        UST_MM_CARET_3 = 34,
        UST_L = 35,
        UST_GAL = 36,
        UST_KG_PER_CU_M = 37,
        UST_LB_MASS_PER_CU_FT = 38,
        UST_LBM_PER_CU_FT = 39,
        UST_LB_MASS_PER_CU_IN = 40,
        UST_LBM_PER_CU_IN = 41,
        UST_BTU = 42,
        UST_CAL = 43,
        UST_KCAL = 44,
        UST_JOULE = 45,
        UST_KWH = 46,
        UST_THERM = 47,
        UST_IN_WG_PER_100FT = 48,
        UST_PASCAL_PER_M = 49,
        UST_WATT = 50,
        UST_KILOWATT = 51,
        UST_BTU_PER_S = 52,
        UST_BTU_PER_H = 53,
        UST_CAL_PER_S = 54,
        UST_KCAL_PER_S = 55,
        UST_WATT_PER_SQ_FT = 56,
        UST_WATT_PER_SQ_M = 57,
        UST_IN_WG = 58,
        UST_PASCAL = 59,
        UST_KILOPASCAL = 60,
        UST_MEGAPASCAL = 61,
        UST_PSI = 62,
        UST_LB_FORCE_PER_SQ_IN = 63,
        UST_PSIG = 64,
        UST_PSIA = 65,
        UST_LBF_PER_SQ_IN = 66,
        UST_IN_HG = 67,
        UST_MM_HG = 68,
        UST_ATM = 69,
        UST_BAR = 70,
        UST_DEGREE_F = 71,
        UST_DEGREE_C = 72,
        UST_KELVIN = 73,
        UST_DEGREE_R = 74,
        UST_FT_PER_MIN = 75,
        UST_FPM = 76,
        UST_M_PER_S = 77,
        UST_CM_PER_MIN = 78,
        UST_CU_FT_PER_MIN = 79,
        UST_CFM = 80,
        UST_L_PER_S = 81,
        UST_LPS = 82,
        UST_CU_M_PER_S = 83,
        UST_CMS = 84,
        UST_CU_M_PER_H = 85,
        UST_CMH = 86,
        UST_GAL_PER_MIN = 87,
        UST_GPM = 88,
        UST_USGPM = 89,
        UST_GAL_PER_H = 90,
        UST_GPH = 91,
        UST_USGPH = 92,
        UST_AMPERE = 93,
        UST_KILOAMPERE = 94,
        UST_MILLIAMPERE = 95,
        UST_VOLT = 96,
        UST_KILOVOLT = 97,
        UST_MILLIVOLT = 98,
        UST_HZ = 99,
        UST_CPS = 100,
        UST_LX = 101,
        UST_FC = 102,
        UST_FTC = 103,
        UST_FL = 104,
        UST_FL_LOWERCASE = 105,
        UST_FTL = 106,
        UST_CD_PER_SQ_M = 107,
        UST_CD = 108,
        UST_LM = 109,
        UST_VA = 110,
        UST_KVA = 111,
        UST_HP = 112,
        UST_N = 113,
        UST_DA_N = 114,
        UST_K_N = 115,
        UST_M_N = 116,
        UST_KIP = 117,
        UST_KGF = 118,
        UST_TF = 119,
        UST_LB_FORCE = 120,
        UST_LBF = 121,
        UST_N_PER_M = 122,
        UST_DA_N_PER_M = 123,
        UST_K_N_PER_M = 124,
        UST_M_N_PER_M = 125,
        UST_KIP_PER_FT = 126,
        UST_KGF_PER_M = 127,
        UST_TF_PER_M = 128,
        UST_LB_FORCE_PER_FT = 129,
        UST_LBF_PER_FT = 130,
        UST_N_PER_M_SUP_2 = 131,
        UST_DA_N_PER_M_SUP_2 = 132,
        UST_K_N_PER_M_SUP_2 = 133,
        UST_M_N_PER_M_SUP_2 = 134,
        UST_KSF = 135,
        UST_KIP_PER_FT_SUP_2 = 136,
        UST_KGF_PER_M_SUP_2 = 137,
        UST_TF_PER_M_SUP_2 = 138,
        UST_PSF = 139,
        UST_LB_FORCE_PER_FT_SUP_2 = 140,
        UST_LBF_PER_FT_SUP_2 = 141,
        UST_N_DASH_M = 142,
        UST_DA_N_DASH_M = 143,
        UST_K_N_DASH_M = 144,
        UST_M_N_DASH_M = 145,
        UST_KIP_DASH_FT = 146,
        UST_KGF_DASH_M = 147,
        UST_TF_DASH_M = 148,
        UST_LB_FORCE_DASH_FT = 149,
        UST_LBF_DASH_FT = 150,
        UST_M_PER_K_N = 151,
        UST_FT_PER_KIP = 152,
        UST_M_SUP_2_PER_K_N = 153,
        UST_FT_SUP_2_PER_KIP = 154,
        UST_M_SUP_3_PER_K_N = 155,
        UST_FT_SUP_3_PER_KIP = 156,
        UST_INV_K_N = 157,
        UST_INV_KIP = 158,
        UST_FTH2O_PER_100FT = 159,
        UST_FT_OF_WATER_PER_100FT = 160,
        UST_FEET_OF_WATER_PER_100FT = 161,
        UST_FTH2O = 162,
        UST_FT_OF_WATER = 163,
        UST_FEET_OF_WATER = 164,
        UST_PA_S = 165,
        UST_LB_MASS_PER_FT_S = 166,
        UST_LBM_PER_FT_S = 167,
        UST_CP = 168,
        UST_FT_PER_S = 169,
        UST_FPS = 170,
        UST_KSI = 171,
        UST_KIP_PER_IN_SUP_2 = 172,
        UST_K_N_PER_M_SUP_3 = 173,
        UST_LB_FORCE_PER_FT_SUP_3 = 174,
        UST_LBF_PER_FT_SUP_3 = 175,
        UST_KIP_PER_IN_SUP_3 = 176,
        UST_INV_DEGREE_F = 177,
        UST_INV_DEGREE_C = 178,
        UST_N_DASH_M_PER_M = 179,
        UST_DA_N_DASH_M_PER_M = 180,
        UST_K_N_DASH_M_PER_M = 181,
        UST_M_N_DASH_M_PER_M = 182,
        UST_KIP_DASH_FT_PER_FT = 183,
        UST_KGF_DASH_M_PER_M = 184,
        UST_TF_DASH_M_PER_M = 185,
        UST_LB_FORCE_DASH_FT_PER_FT = 186,
        UST_LBF_DASH_FT_PER_FT = 187,
        UST_LB_MASS_PER_FT_H = 188,
        UST_LBM_PER_FT_H = 189,
        UST_KIP_PER_IN = 190,
        UST_KIP_PER_FT_SUP_3 = 191,
        UST_KIP_DASH_FT_PER_DEGREE = 192,
        UST_K_N_DASH_M_PER_DEGREE = 193,
        UST_KIP_DASH_FT_PER_DEGREE_PER_FT = 194,
        UST_K_N_DASH_M_PER_DEGREE_PER_M = 195,
        UST_WATT_PER_SQ_M_K = 196,
        UST_BTU_PER_H_SQ_FT_DEGREE_F = 197,
        UST_CFM_PER_SQ_FT = 198,
        UST_CFM_PER_SF = 199,
        UST_LPS_PER_SQ_M = 200,
        UST_L_PER_S_SQ_M = 201,
        UST_COLON_10 = 202,
        UST_COLON_12 = 203,
        UST_SLOPE_DEGREE = 204,
        UST_WATT_PER_CU_FT = 205,
        UST_WATT_PER_CU_M = 206,
        UST_BTU_PER_H_SQ_FT = 207,
        UST_BTU_PER_H_CU_FT = 208,
        UST_TON = 209,
        UST_TON_OF_REFRIGERATION = 210,
        UST_CFM_PER_CU_FT = 211,
        UST_CFM_PER_CF = 212,
        UST_L_PER_S_CU_M = 213,
        UST_CFM_PER_TON = 214,
        UST_L_PER_S_KW = 215,
        UST_SQ_FT_PER_TON = 216,
        UST_SF_PER_TON = 217,
        UST_SQ_M_PER_KW = 218,
        UST_DOLLAR = 219,
        UST_EURO_SUFFIX = 220,
        UST_EURO_PREFIX = 221,
        UST_POUND = 222,
        UST_YEN = 223,
        UST_CHINESE_HONG_KONG_SAR = 224,
        UST_WON = 225,
        UST_SHEQEL = 226,
        UST_DONG = 227,
        UST_BAHT = 228,
        UST_KRONER = 229,
        UST_LM_PER_W = 230,
        UST_SF_PER_MBH = 231,
        UST_SF_H_PER_KBTU = 232,
        UST_SQ_FT_PER_MBH = 233,
        UST_SQ_FT_H_PER_KBTU = 234,
        UST_K_N_PER_SQ_CM = 235,
        UST_N_PER_SQ_MM = 236,
        UST_K_N_PER_SQ_MM = 237,
        UST_ONE_COLON = 238,
        UST_HR_SQ_FT_DEG_F_PER_BTU = 239,
        UST_SQ_M_K_PER_W = 240,
        UST_BTU_PER_DEG_F = 241,
        UST_J_PER_K = 242,
        UST_KJ_PER_K = 243,
        UST_KGM = 244,
        UST_TM = 245,
        UST_LB_MASS = 246,
        UST_LBM = 247,
        UST_M_PER_S_SUP_2 = 248,
        UST_KM_PER_S_SUP_2 = 249,
        UST_IN_PER_S_SUP_2 = 250,
        UST_FT_PER_S_SUP_2 = 251,
        UST_MI_PER_S_SUP_2 = 252,
        UST_FT_SUP_4 = 253,
        UST_IN_SUP_4 = 254,
        UST_MM_SUP_4 = 255,
        UST_CM_SUP_4 = 256,
        UST_M_SUP_4 = 257,
        UST_FT_SUP_6 = 258,
        UST_IN_SUP_6 = 259,
        UST_MM_SUP_6 = 260,
        UST_CM_SUP_6 = 261,
        UST_M_SUP_6 = 262,
        UST_FT_SUP_2_PER_FT = 263,
        UST_IN_SUP_2_PER_FT = 264,
        UST_MM_SUP_2_PER_M = 265,
        UST_CM_SUP_2_PER_M = 266,
        UST_M_SUP_2_PER_M = 267,
        UST_KGM_PER_M = 268,
        UST_LB_MASS_PER_FT = 269,
        UST_LBM_PER_FT = 270,
        UST_RAD = 271,
        UST_GRAD = 272,
        UST_RAD_PER_S = 273,
        UST_MS = 274,
        UST_S = 275,
        UST_MIN = 276,
        UST_H = 277,
        UST_KM_PER_H = 278,
        UST_MI_PER_H = 279,
        UST_KJ = 280,
        UST_KGM_PER_M_SUP_2 = 281,
        UST_LB_MASS_PER_FT_SUP_2 = 282,
        UST_WATT_PER_M_K = 283,
        UST_J_PER_G_DEG_C = 284,
        UST_J_PER_G = 285,
        UST_NG_PER_PA_S_M_SUP_2 = 286,
        UST_OHM_M = 287,
        UST_BTU_PER_H_FT_DEG_F = 288,
        UST_BTU_PER_LB_DEG_F = 289,
        UST_BTU_PER_LB = 290,
        UST_GR_PER_H_FT_SUP_2_IN_HG = 291,
        UST_PER_MILLE = 292,
        UST_DM = 293,
        UST_J_PER_KG_DEG_C = 294,
        UST_UM_PER_M_DEG_C = 295,
        UST_UIN_PER_IN_DEG_F = 296,
        UST_USTONNES_MASS_TONS = 297,
        UST_USTONNES_MASS_T = 298,
        UST_USTONNES_MASS_ST = 299,
        UST_USTONNES_FORCE_TONSF = 300,
        UST_USTONNES_FORCE_STF = 301,
        UST_USTONNES_FORCE_TONS = 302,
        UST_USTONNES_FORCE_T = 303,
        UST_USTONNES_FORCE_ST = 304,
        UST_L_PER_MIN = 305,
        UST_LPM = 306,
        UST_DEGREE_F_DIFFERENCE = 307,
        UST_DELTA_DEGREE_F = 308,
        UST_DEGREE_C_DIFFERENCE = 309,
        UST_DELTA_DEGREE_C = 310,
        UST_KELVIN_DIFFERENCE = 311,
        UST_DELTA_KELVIN = 312,
        UST_DEGREE_R_DIFFERENCE = 313,
        UST_DELTA_DEGREE_R = 314,
        UST_USSFT = 315,
        UST_CUSTOM = 316,
    }

    public enum ParameterType
    {
        YesNo = 10,
        Integer = 2,
        NumberOfPoles = 15,
        Image = 19,
        LoadClassification = 18,
        Material = 9,
        MultilineText = 20,
        Text = 1,
        URL = 8,
        Number = 3,
        Length = 4,
        Area = 5,
        Volume = 6,
        Angle = 7,
        Force = 11,
        LinearForce = 12,
        AreaForce = 13,
        Moment = 14,
        FixtureUnit = 300,
        HVACDensity = 107,
        HVACEnergy = 108,
        HVACFriction = 109,
        HVACPower = 110,
        HVACPowerDensity = 111,
        HVACPressure = 112,
        HVACTemperature = 113,
        HVACVelocity = 114,
        HVACAirflow = 115,
        HVACDuctSize = 116,
        HVACCrossSection = 117,
        HVACHeatGain = 118,
        ElectricalCurrent = 119,
        ElectricalPotential = 120,
        ElectricalFrequency = 121,
        ElectricalIlluminance = 122,
        ElectricalLuminousFlux = 123,
        ElectricalPower = 124,
        HVACRoughness = 125,
        ElectricalApparentPower = 134,
        ElectricalPowerDensity = 135,
        PipingDensity = 136,
        PipingFlow = 137,
        PipingFriction = 138,
        PipingPressure = 139,
        PipingTemperature = 140,
        PipingVelocity = 141,
        PipingViscosity = 142,
        PipeSize = 143,
        PipingRoughness = 144,
        Stress = 145,
        UnitWeight = 146,
        ThermalExpansion = 147,
        LinearMoment = 148,
        ForcePerLength = 150,
        ForceLengthPerAngle = 151,
        LinearForcePerLength = 152,
        LinearForceLengthPerAngle = 153,
        AreaForcePerLength = 154,
        PipingVolume = 155,
        HVACViscosity = 156,
        HVACCoefficientOfHeatTransfer = 157,
        HVACAirflowDensity = 158,
        Slope = 159,
        HVACCoolingLoad = 160,
        HVACCoolingLoadDividedByArea = 161,
        HVACCoolingLoadDividedByVolume = 162,
        HVACHeatingLoad = 163,
        HVACHeatingLoadDividedByArea = 164,
        HVACHeatingLoadDividedByVolume = 165,
        HVACAirflowDividedByVolume = 166,
        HVACAirflowDividedByCoolingLoad = 167,
        HVACAreaDividedByCoolingLoad = 168,
        WireSize = 169,
        HVACSlope = 170,
        PipingSlope = 171,
        Currency = 172,
        ElectricalEfficacy = 173,
        ElectricalWattage = 174,
        ColorTemperature = 175,
        ElectricalLuminousIntensity = 177,
        ElectricalLuminance = 178,
        HVACAreaDividedByHeatingLoad = 179,
        HVACFactor = 180,
        ElectricalTemperature = 181,
        ElectricalCableTraySize = 182,
        ElectricalConduitSize = 183,
        ReinforcementVolume = 184,
        ReinforcementLength = 185,
        ElectricalDemandFactor = 186,
        HVACDuctInsulationThickness = 187,
        HVACDuctLiningThickness = 188,
        PipeInsulationThickness = 189,
        HVACThermalResistance = 190,
        HVACThermalMass = 191,
        Acceleration = 192,
        BarDiameter = 193,
        CrackWidth = 194,
        DisplacementDeflection = 195,
        Energy = 196,
        StructuralFrequency = 197,
        Mass = 198,
        MassPerUnitLength = 199,
        MomentOfInertia = 200,
        SurfaceArea = 201,
        Period = 202,
        Pulsation = 203,
        ReinforcementArea = 204,
        ReinforcementAreaPerUnitLength = 205,
        ReinforcementCover = 206,
        ReinforcementSpacing = 207,
        Rotation = 208,
        SectionArea = 209,
        SectionDimension = 210,
        SectionModulus = 211,
        SectionProperty = 212,
        StructuralVelocity = 213,
        WarpingConstant = 214,
        Weight = 215,
        WeightPerUnitLength = 216,
        HVACThermalConductivity = 217,
        HVACSpecificHeat = 218,
        HVACSpecificHeatOfVaporization = 219,
        HVACPermeability = 220,
        ElectricalResistivity = 221,
        MassDensity = 222,
        MassPerUnitArea = 223,
        PipeDimension = 224,
        PipeMass = 225,
        PipeMassPerUnitLength = 226,
        HVACTemperatureDifference = 227,
        PipingTemperatureDifference = 228,
        ElectricalTemperatureDifference = 229,
        TimeInterval = 230,
        Speed = 231,
        Stationing = 232,
    }

    public enum BuiltInParameterGroup
    {
        PG_GEO_LOCATION = -5000226,
        PG_STRUCTURAL_SECTION_GEOMETRY = -5000225,
        PG_ENERGY_ANALYSIS_BLDG_CONS_MTL_THERMAL_PROPS = -5000221,
        PG_ENERGY_ANALYSIS_ROOM_SPACE_DATA = -5000220,
        PG_ENERGY_ANALYSIS_BUILDING_DATA = -5000219,
        PG_COUPLER_ARRAY = -5000218,
        PG_ENERGY_ANALYSIS_ADVANCED = -5000217,
        PG_RELEASES_MEMBER_FORCES = -5000216,
        PG_SECONDARY_END = -5000214,
        PG_PRIMARY_END = -5000213,
        PG_MOMENTS = -5000212,
        PG_FORCES = -5000211,
        PG_FABRICATION_PRODUCT_DATA = -5000210,
        PG_REFERENCE = -5000208,
        PG_GEOMETRY_POSITIONING = -5000207,
        PG_DIVISION_GEOMETRY = -5000206,
        PG_SEGMENTS_FITTINGS = -5000205,
        PG_CONTINUOUSRAIL_END_TOP_EXTENSION = -5000204,
        PG_CONTINUOUSRAIL_BEGIN_BOTTOM_EXTENSION = -5000203,
        PG_STAIRS_WINDERS = -5000202,
        PG_STAIRS_SUPPORTS = -5000201,
        PG_STAIRS_OPEN_END_CONNECTION = -5000200,
        PG_RAILING_SYSTEM_SECONDARY_FAMILY_HANDRAILS = -5000199,
        PG_STAIRS_TREADS_RISERS = -5000197,
        PG_STAIRS_CALCULATOR_RULES = -5000196,
        PG_SPLIT_PROFILE_DIMENSIONS = -5000195,
        PG_LENGTH = -5000194,
        PG_NODES = -5000193,
        PG_ANALYTICAL_PROPERTIES = -5000192,
        PG_ANALYTICAL_ALIGNMENT = -5000191,
        PG_SYSTEMTYPE_RISEDROP = -5000190,
        PG_LINING = -5000189,
        PG_INSULATION = -5000188,
        PG_OVERALL_LEGEND = -5000187,
        PG_VISIBILITY = -5000186,
        PG_SUPPORT = -5000185,
        PG_RAILING_SYSTEM_SEGMENT_V_GRID = -5000184,
        PG_RAILING_SYSTEM_SEGMENT_U_GRID = -5000183,
        PG_RAILING_SYSTEM_SEGMENT_POSTS = -5000182,
        PG_RAILING_SYSTEM_SEGMENT_PATTERN_REMAINDER = -5000181,
        PG_RAILING_SYSTEM_SEGMENT_PATTERN_REPEAT = -5000180,
        PG_RAILING_SYSTEM_FAMILY_SEGMENT_PATTERN = -5000179,
        PG_RAILING_SYSTEM_FAMILY_HANDRAILS = -5000178,
        PG_RAILING_SYSTEM_FAMILY_TOP_RAIL = -5000177,
        PG_CONCEPTUAL_ENERGY_DATA_BUILDING_SERVICES = -5000176,
        PG_DATA = -5000175,
        PG_ELECTRICAL_CIRCUITING = -5000174,
        PG_GENERAL = -5000173,
        PG_FLEXIBLE = -5000172,
        PG_ENERGY_ANALYSIS_CONCEPTUAL_MODEL = -5000171,
        PG_ENERGY_ANALYSIS_DETAILED_MODEL = -5000170,
        PG_ENERGY_ANALYSIS_DETAILED_AND_CONCEPTUAL_MODELS = -5000169,
        PG_FITTING = -5000168,
        PG_CONCEPTUAL_ENERGY_DATA = -5000167,
        PG_AREA = -5000166,
        PG_ADSK_MODEL_PROPERTIES = -5000165,
        PG_CURTAIN_GRID_V = -5000164,
        PG_CURTAIN_GRID_U = -5000163,
        PG_DISPLAY = -5000162,
        PG_ANALYSIS_RESULTS = -5000161,
        PG_SLAB_SHAPE_EDIT = -5000160,
        PG_LIGHT_PHOTOMETRICS = -5000159,
        PG_PATTERN_APPLICATION = -5000158,
        PG_GREEN_BUILDING = -5000157,
        PG_PROFILE_2 = -5000156,
        PG_PROFILE_1 = -5000155,
        PG_PROFILE = -5000154,
        PG_TRUSS_FAMILY_BOTTOM_CHORD = -5000153,
        PG_TRUSS_FAMILY_TOP_CHORD = -5000152,
        PG_TRUSS_FAMILY_DIAG_WEB = -5000151,
        PG_TRUSS_FAMILY_VERT_WEB = -5000150,
        PG_TITLE = -5000149,
        PG_FIRE_PROTECTION = -5000148,
        PG_ROTATION_ABOUT = -5000147,
        PG_TRANSLATION_IN = -5000146,
        PG_ANALYTICAL_MODEL = -5000145,
        PG_REBAR_ARRAY = -5000144,
        PG_REBAR_SYSTEM_LAYERS = -5000143,
        PG_CURTAIN_GRID = -5000141,
        PG_CURTAIN_MULLION_2 = -5000140,
        PG_CURTAIN_MULLION_HORIZ = -5000139,
        PG_CURTAIN_MULLION_1 = -5000138,
        PG_CURTAIN_MULLION_VERT = -5000137,
        PG_CURTAIN_GRID_2 = -5000136,
        PG_CURTAIN_GRID_HORIZ = -5000135,
        PG_CURTAIN_GRID_1 = -5000134,
        PG_CURTAIN_GRID_VERT = -5000133,
        PG_IFC = -5000131,
        PG_ENERGY_ANALYSIS = -5000129,
        PG_STRUCTURAL_ANALYSIS = -5000128,
        PG_MECHANICAL_AIRFLOW = -5000127,
        PG_MECHANICAL_LOADS = -5000126,
        PG_ELECTRICAL_LOADS = -5000125,
        PG_ELECTRICAL_LIGHTING = -5000124,
        PG_TEXT = -5000123,
        PG_VIEW_CAMERA = -5000122,
        PG_VIEW_EXTENTS = -5000121,
        PG_PATTERN = -5000120,
        PG_CONSTRAINTS = -5000119,
        PG_PHASING = -5000114,
        PG_MECHANICAL = -5000113,
        PG_STRUCTURAL = -5000112,
        PG_PLUMBING = -5000111,
        PG_STAIR_STRINGERS = -5000109,
        PG_STAIR_RISERS = -5000108,
        PG_STAIR_TREADS = -5000107,
        PG_UNDERLAY = -5000106,
        PG_MATERIALS = -5000105,
        PG_GRAPHICS = -5000104,
        PG_CONSTRUCTION = -5000103,
        PG_GEOMETRY = -5000101,
        PG_IDENTITY_DATA = -5000100,
        PG_ROUTE_ANALYSIS = -5000227,
        PG_ELECTRICAL = -5000130,
        PG_ELECTRICAL_ENGINEERING = -5000110,
    }

}
