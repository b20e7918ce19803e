/*
 * Holds a fixed table that ties each parameter group name to an integer value and a ForgeTypeId,
 * and answers lookups in any direction between them. The static constructor builds every ValueInfo
 * entry once, then loads each one into three dictionaries keyed by name, by id and by integer
 * value. Every public method reads these maps and none of them changes them. The name and id
 * lookups throw InvalidOperationException on a miss, while IsKnownName and IsKnownId answer with a
 * bool instead. The INVALID entry pairs -1 with ForgeTypeIds.INVALID_VALUE, so that sentinel id
 * round-trips like any other entry.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit.ForgeSupport {
  public static class FBuiltInParameterGroup {
    /// <summary>
    /// Immutable record for one table row. The constructor rejects a null or empty name and a null
    /// id, so every entry in the maps has a usable string key and ForgeTypeId key. The integer is
    /// not checked, so any value, including -1, is accepted.
    /// </summary>
    public class ValueInfo {
      public ValueInfo(string name, int enumValue, ForgeTypeId id) {
        if (string.IsNullOrEmpty(name)) { throw new ArgumentException("name is null or empty"); }
        if (id == null) { throw new ArgumentException("id is null"); }
        this.name = name;
        this.enumValue = enumValue;
        this.id = id;
      }
      public int Value {
        get { return enumValue; }
      }
      public string Name {
        get { return name; }
      }
      public ForgeTypeId Id {
        get { return id; }
      }
      /// <summary>
      /// Set only in the constructor and never written afterwards, which keeps the three
      /// dictionaries consistent with each other.
      /// </summary>
      private string name;
      private int enumValue;
      private ForgeTypeId id;
    }

    /// <summary>
    /// Runs once, before the first use of any static member, so the maps are filled before any
    /// lookup. Entries can appear in any order because each is only read into dictionaries. For
    /// example, the additions block lists -5000227 after -5000100, and PG_ELECTRICAL_ENGINEERING
    /// (-5000110) sits between -5000130 and -5000129.
    /// </summary>
    static FBuiltInParameterGroup() {
      // Each id comes from a GroupTypeId property through GetTypeId. If one of them yields null,
      // the ValueInfo constructor throws ArgumentException here and the class cannot initialize.
      ValueInfo[] valueEntries = {
        // FIRST LINE IS INVALID VALUE AND SHOULD BE PRESENT IN ALL LISTS
        // ENUM VALUES ARE EXPECTED TO BE UNIQUE
        // NAMES AND IDS ARE EXPECTED TO BE UNIQUE

        new ValueInfo("INVALID", -1, ForgeTypeIds.INVALID_VALUE),

        new ValueInfo("PG_GEO_LOCATION", -5000226, GetTypeId(GroupTypeId.GeoLocation)),
        new ValueInfo("PG_STRUCTURAL_SECTION_GEOMETRY", -5000225, GetTypeId(GroupTypeId.StructuralSectionGeometry)),
        new ValueInfo("PG_ENERGY_ANALYSIS_BLDG_CONS_MTL_THERMAL_PROPS", -5000221, GetTypeId(GroupTypeId.EnergyAnalysisBldgConsMtlThermalProps)),
        new ValueInfo("PG_ENERGY_ANALYSIS_ROOM_SPACE_DATA", -5000220, GetTypeId(GroupTypeId.EnergyAnalysisRoomSpaceData)),
        new ValueInfo("PG_ENERGY_ANALYSIS_BUILDING_DATA", -5000219, GetTypeId(GroupTypeId.EnergyAnalysisBuildingData)),
        new ValueInfo("PG_COUPLER_ARRAY", -5000218, GetTypeId(GroupTypeId.CouplerArray)),
        new ValueInfo("PG_ENERGY_ANALYSIS_ADVANCED", -5000217, GetTypeId(GroupTypeId.EnergyAnalysisAdvanced)),
        new ValueInfo("PG_RELEASES_MEMBER_FORCES", -5000216, GetTypeId(GroupTypeId.ReleasesMemberForces)),
        new ValueInfo("PG_SECONDARY_END", -5000214, GetTypeId(GroupTypeId.SecondaryEnd)),
        new ValueInfo("PG_PRIMARY_END", -5000213, GetTypeId(GroupTypeId.PrimaryEnd)),
        new ValueInfo("PG_MOMENTS", -5000212, GetTypeId(GroupTypeId.Moments)),
        new ValueInfo("PG_FORCES", -5000211, GetTypeId(GroupTypeId.Forces)),
        new ValueInfo("PG_FABRICATION_PRODUCT_DATA", -5000210, GetTypeId(GroupTypeId.FabricationProductData)),
        new ValueInfo("PG_REFERENCE", -5000208, GetTypeId(GroupTypeId.Reference)),
        new ValueInfo("PG_GEOMETRY_POSITIONING", -5000207, GetTypeId(GroupTypeId.GeometryPositioning)),
        new ValueInfo("PG_DIVISION_GEOMETRY", -5000206, GetTypeId(GroupTypeId.DivisionGeometry)),
        new ValueInfo("PG_SEGMENTS_FITTINGS", -5000205, GetTypeId(GroupTypeId.SegmentsFittings)),
        new ValueInfo("PG_CONTINUOUSRAIL_END_TOP_EXTENSION", -5000204, GetTypeId(GroupTypeId.ContinuousrailEndTopExtension)),
        new ValueInfo("PG_CONTINUOUSRAIL_BEGIN_BOTTOM_EXTENSION", -5000203, GetTypeId(GroupTypeId.ContinuousrailBeginBottomExtension)),
        new ValueInfo("PG_STAIRS_WINDERS", -5000202, GetTypeId(GroupTypeId.StairsWinders)),
        new ValueInfo("PG_STAIRS_SUPPORTS", -5000201, GetTypeId(GroupTypeId.StairsSupports)),
        new ValueInfo("PG_STAIRS_OPEN_END_CONNECTION", -5000200, GetTypeId(GroupTypeId.StairsOpenEndConnection)),
        new ValueInfo("PG_RAILING_SYSTEM_SECONDARY_FAMILY_HANDRAILS", -5000199, GetTypeId(GroupTypeId.RailingSystemSecondaryFamilyHandrails)),
        new ValueInfo("PG_STAIRS_TREADS_RISERS", -5000197, GetTypeId(GroupTypeId.StairsTreadsRisers)),
        new ValueInfo("PG_STAIRS_CALCULATOR_RULES", -5000196, GetTypeId(GroupTypeId.StairsCalculatorRules)),
        new ValueInfo("PG_SPLIT_PROFILE_DIMENSIONS", -5000195, GetTypeId(GroupTypeId.SplitProfileDimensions)),
        new ValueInfo("PG_LENGTH", -5000194, GetTypeId(GroupTypeId.Length)),
        new ValueInfo("PG_NODES", -5000193, GetTypeId(GroupTypeId.Nodes)),
        new ValueInfo("PG_ANALYTICAL_PROPERTIES", -5000192, GetTypeId(GroupTypeId.AnalyticalProperties)),
        new ValueInfo("PG_ANALYTICAL_ALIGNMENT", -5000191, GetTypeId(GroupTypeId.AnalyticalAlignment)),
        new ValueInfo("PG_SYSTEMTYPE_RISEDROP", -5000190, GetTypeId(GroupTypeId.SystemtypeRisedrop)),
        new ValueInfo("PG_LINING", -5000189, GetTypeId(GroupTypeId.Lining)),
        new ValueInfo("PG_INSULATION", -5000188, GetTypeId(GroupTypeId.Insulation)),
        new ValueInfo("PG_OVERALL_LEGEND", -5000187, GetTypeId(GroupTypeId.OverallLegend)),
        new ValueInfo("PG_VISIBILITY", -5000186, GetTypeId(GroupTypeId.Visibility)),
        new ValueInfo("PG_SUPPORT", -5000185, GetTypeId(GroupTypeId.Support)),
        new ValueInfo("PG_RAILING_SYSTEM_SEGMENT_V_GRID", -5000184, GetTypeId(GroupTypeId.RailingSystemSegmentVGrid)),
        new ValueInfo("PG_RAILING_SYSTEM_SEGMENT_U_GRID", -5000183, GetTypeId(GroupTypeId.RailingSystemSegmentUGrid)),
        new ValueInfo("PG_RAILING_SYSTEM_SEGMENT_POSTS", -5000182, GetTypeId(GroupTypeId.RailingSystemSegmentPosts)),
        new ValueInfo("PG_RAILING_SYSTEM_SEGMENT_PATTERN_REMAINDER", -5000181, GetTypeId(GroupTypeId.RailingSystemSegmentPatternRemainder)),
        new ValueInfo("PG_RAILING_SYSTEM_SEGMENT_PATTERN_REPEAT", -5000180, GetTypeId(GroupTypeId.RailingSystemSegmentPatternRepeat)),
        new ValueInfo("PG_RAILING_SYSTEM_FAMILY_SEGMENT_PATTERN", -5000179, GetTypeId(GroupTypeId.RailingSystemFamilySegmentPattern)),
        new ValueInfo("PG_RAILING_SYSTEM_FAMILY_HANDRAILS", -5000178, GetTypeId(GroupTypeId.RailingSystemFamilyHandrails)),
        new ValueInfo("PG_RAILING_SYSTEM_FAMILY_TOP_RAIL", -5000177, GetTypeId(GroupTypeId.RailingSystemFamilyTopRail)),
        new ValueInfo("PG_CONCEPTUAL_ENERGY_DATA_BUILDING_SERVICES", -5000176, GetTypeId(GroupTypeId.ConceptualEnergyDataBuildingServices)),
        new ValueInfo("PG_DATA", -5000175, GetTypeId(GroupTypeId.Data)),
        new ValueInfo("PG_ELECTRICAL_CIRCUITING", -5000174, GetTypeId(GroupTypeId.ElectricalCircuiting)),
        new ValueInfo("PG_GENERAL", -5000173, GetTypeId(GroupTypeId.General)),
        new ValueInfo("PG_FLEXIBLE", -5000172, GetTypeId(GroupTypeId.Flexible)),
        new ValueInfo("PG_ENERGY_ANALYSIS_CONCEPTUAL_MODEL", -5000171, GetTypeId(GroupTypeId.EnergyAnalysisConceptualModel)),
        new ValueInfo("PG_ENERGY_ANALYSIS_DETAILED_MODEL", -5000170, GetTypeId(GroupTypeId.EnergyAnalysisDetailedModel)),
        new ValueInfo("PG_ENERGY_ANALYSIS_DETAILED_AND_CONCEPTUAL_MODELS", -5000169, GetTypeId(GroupTypeId.EnergyAnalysisDetailedAndConceptualModels)),
        new ValueInfo("PG_FITTING", -5000168, GetTypeId(GroupTypeId.Fitting)),
        new ValueInfo("PG_CONCEPTUAL_ENERGY_DATA", -5000167, GetTypeId(GroupTypeId.ConceptualEnergyData)),
        new ValueInfo("PG_AREA", -5000166, GetTypeId(GroupTypeId.Area)),
        new ValueInfo("PG_ADSK_MODEL_PROPERTIES", -5000165, GetTypeId(GroupTypeId.AdskModelProperties)),
        new ValueInfo("PG_CURTAIN_GRID_V", -5000164, GetTypeId(GroupTypeId.CurtainGridV)),
        new ValueInfo("PG_CURTAIN_GRID_U", -5000163, GetTypeId(GroupTypeId.CurtainGridU)),
        new ValueInfo("PG_DISPLAY", -5000162, GetTypeId(GroupTypeId.Display)),
        new ValueInfo("PG_ANALYSIS_RESULTS", -5000161, GetTypeId(GroupTypeId.AnalysisResults)),
        new ValueInfo("PG_SLAB_SHAPE_EDIT", -5000160, GetTypeId(GroupTypeId.SlabShapeEdit)),
        new ValueInfo("PG_LIGHT_PHOTOMETRICS", -5000159, GetTypeId(GroupTypeId.LightPhotometrics)),
        new ValueInfo("PG_PATTERN_APPLICATION", -5000158, GetTypeId(GroupTypeId.PatternApplication)),
        new ValueInfo("PG_GREEN_BUILDING", -5000157, GetTypeId(GroupTypeId.GreenBuilding)),
        new ValueInfo("PG_PROFILE_2", -5000156, GetTypeId(GroupTypeId.Profilen2)),
        new ValueInfo("PG_PROFILE_1", -5000155, GetTypeId(GroupTypeId.Profilen1)),
        new ValueInfo("PG_PROFILE", -5000154, GetTypeId(GroupTypeId.Profile)),
        new ValueInfo("PG_TRUSS_FAMILY_BOTTOM_CHORD", -5000153, GetTypeId(GroupTypeId.TrussFamilyBottomChord)),
        new ValueInfo("PG_TRUSS_FAMILY_TOP_CHORD", -5000152, GetTypeId(GroupTypeId.TrussFamilyTopChord)),
        new ValueInfo("PG_TRUSS_FAMILY_DIAG_WEB", -5000151, GetTypeId(GroupTypeId.TrussFamilyDiagWeb)),
        new ValueInfo("PG_TRUSS_FAMILY_VERT_WEB", -5000150, GetTypeId(GroupTypeId.TrussFamilyVertWeb)),
        new ValueInfo("PG_TITLE", -5000149, GetTypeId(GroupTypeId.Title)),
        new ValueInfo("PG_FIRE_PROTECTION", -5000148, GetTypeId(GroupTypeId.FireProtection)),
        new ValueInfo("PG_ROTATION_ABOUT", -5000147, GetTypeId(GroupTypeId.RotationAbout)),
        new ValueInfo("PG_TRANSLATION_IN", -5000146, GetTypeId(GroupTypeId.TranslationIn)),
        new ValueInfo("PG_ANALYTICAL_MODEL", -5000145, GetTypeId(GroupTypeId.AnalyticalModel)),
        new ValueInfo("PG_REBAR_ARRAY", -5000144, GetTypeId(GroupTypeId.RebarArray)),
        new ValueInfo("PG_REBAR_SYSTEM_LAYERS", -5000143, GetTypeId(GroupTypeId.RebarSystemLayers)),
        new ValueInfo("PG_CURTAIN_GRID", -5000141, GetTypeId(GroupTypeId.CurtainGrid)),
        new ValueInfo("PG_CURTAIN_MULLION_2", -5000140, GetTypeId(GroupTypeId.CurtainMullionn2)),
        new ValueInfo("PG_CURTAIN_MULLION_HORIZ", -5000139, GetTypeId(GroupTypeId.CurtainMullionHoriz)),
        new ValueInfo("PG_CURTAIN_MULLION_1", -5000138, GetTypeId(GroupTypeId.CurtainMullionn1)),
        new ValueInfo("PG_CURTAIN_MULLION_VERT", -5000137, GetTypeId(GroupTypeId.CurtainMullionVert)),
        new ValueInfo("PG_CURTAIN_GRID_2", -5000136, GetTypeId(GroupTypeId.CurtainGridn2)),
        new ValueInfo("PG_CURTAIN_GRID_HORIZ", -5000135, GetTypeId(GroupTypeId.CurtainGridHoriz)),
        new ValueInfo("PG_CURTAIN_GRID_1", -5000134, GetTypeId(GroupTypeId.CurtainGridn1)),
        new ValueInfo("PG_CURTAIN_GRID_VERT", -5000133, GetTypeId(GroupTypeId.CurtainGridVert)),
        new ValueInfo("PG_IFC", -5000131, GetTypeId(GroupTypeId.Ifc)),
        new ValueInfo("PG_ELECTRICAL", -5000130, GetTypeId(GroupTypeId.Electrical)),
        new ValueInfo("PG_ELECTRICAL_ENGINEERING", -5000110, GetTypeId(GroupTypeId.ElectricalEngineering)),
        new ValueInfo("PG_ENERGY_ANALYSIS", -5000129, GetTypeId(GroupTypeId.EnergyAnalysis)),
        new ValueInfo("PG_STRUCTURAL_ANALYSIS", -5000128, GetTypeId(GroupTypeId.StructuralAnalysis)),
        new ValueInfo("PG_MECHANICAL_AIRFLOW", -5000127, GetTypeId(GroupTypeId.MechanicalAirflow)),
        new ValueInfo("PG_MECHANICAL_LOADS", -5000126, GetTypeId(GroupTypeId.MechanicalLoads)),
        new ValueInfo("PG_ELECTRICAL_LOADS", -5000125, GetTypeId(GroupTypeId.ElectricalLoads)),
        new ValueInfo("PG_ELECTRICAL_LIGHTING", -5000124, GetTypeId(GroupTypeId.ElectricalLighting)),
        new ValueInfo("PG_TEXT", -5000123, GetTypeId(GroupTypeId.Text)),
        new ValueInfo("PG_VIEW_CAMERA", -5000122, GetTypeId(GroupTypeId.ViewCamera)),
        new ValueInfo("PG_VIEW_EXTENTS", -5000121, GetTypeId(GroupTypeId.ViewExtents)),
        new ValueInfo("PG_PATTERN", -5000120, GetTypeId(GroupTypeId.Pattern)),
        new ValueInfo("PG_CONSTRAINTS", -5000119, GetTypeId(GroupTypeId.Constraints)),
        new ValueInfo("PG_PHASING", -5000114, GetTypeId(GroupTypeId.Phasing)),
        new ValueInfo("PG_MECHANICAL", -5000113, GetTypeId(GroupTypeId.Mechanical)),
        new ValueInfo("PG_STRUCTURAL", -5000112, GetTypeId(GroupTypeId.Structural)),
        new ValueInfo("PG_PLUMBING", -5000111, GetTypeId(GroupTypeId.Plumbing)),
        new ValueInfo("PG_STAIR_STRINGERS", -5000109, GetTypeId(GroupTypeId.StairStringers)),
        new ValueInfo("PG_STAIR_RISERS", -5000108, GetTypeId(GroupTypeId.StairRisers)),
        new ValueInfo("PG_STAIR_TREADS", -5000107, GetTypeId(GroupTypeId.StairTreads)),
        new ValueInfo("PG_UNDERLAY", -5000106, GetTypeId(GroupTypeId.Underlay)),
        new ValueInfo("PG_MATERIALS", -5000105, GetTypeId(GroupTypeId.Materials)),
        new ValueInfo("PG_GRAPHICS", -5000104, GetTypeId(GroupTypeId.Graphics)),
        new ValueInfo("PG_CONSTRUCTION", -5000103, GetTypeId(GroupTypeId.Construction)),
        new ValueInfo("PG_GEOMETRY", -5000101, GetTypeId(GroupTypeId.Geometry)),
        new ValueInfo("PG_IDENTITY_DATA", -5000100, GetTypeId(GroupTypeId.IdentityData)),

        // ADDITIONS ADDITIONS ADDITIONS ADDITIONS ADDITIONS ADDITIONS ADDITIONS ADDITIONS ADDITIONS ADDITIONS

        new ValueInfo("PG_ROUTE_ANALYSIS", -5000227, GetTypeId(GroupTypeId.RouteAnalysis)),
        new ValueInfo("PG_ELECTRICAL_ANALYSIS", -5000231, GetTypeId(GroupTypeId.ElectricalAnalysis)),
        new ValueInfo("PG_ALTERNATE_UNITS", -5000230, GetTypeId(GroupTypeId.AlternateUnits)),
        new ValueInfo("PG_PRIMARY_UNITS", -5000229, GetTypeId(GroupTypeId.PrimaryUnits)),
        new ValueInfo("PG_TERMINATION", -5000198, GetTypeId(GroupTypeId.Termination)),
        new ValueInfo("PG_WALL_CROSS_SECTION_DEFINITION", -5000228, GetTypeId(GroupTypeId.WallCrossSectionDefinition)),
      };
      // The maps are filled only here. A duplicate name, id or integer value makes Dictionary.Add
      // throw ArgumentException, which fails the static constructor, so every later use of the
      // class throws TypeInitializationException. This is what enforces the uniqueness rules
      // stated at the top of the table.
      mapByName = new Dictionary<string, ValueInfo>();
      mapById = new Dictionary<ForgeTypeId, ValueInfo>();
      mapByValue = new Dictionary<int, ValueInfo>();
      // Each entry is added to all three maps in the same pass. A key found in one map therefore
      // leads to the same ValueInfo as its matching keys in the other two.
      foreach (ValueInfo vi in valueEntries) {
        mapByName.Add(vi.Name, vi);
        mapById.Add(vi.Id, vi);
        mapByValue.Add(vi.Value, vi);
      }
    }

    /// <summary>
    /// Throws on null but not on an empty string. An empty name returns false, because the
    /// ValueInfo constructor keeps empty names out of the map. Lookup uses the default
    /// case-sensitive string comparer, so "pg_general" is unknown while "PG_GENERAL" is known.
    /// </summary>
    public static bool IsKnownName(string name) {
      if (name == null) { throw new ArgumentException("name is null"); }
      return mapByName.ContainsKey(name);
    }
    /// <summary>
    /// Reverse lookup from id to name. A null id is an ArgumentException, and an id not in the
    /// table is an InvalidOperationException whose message carries the id's TypeId.
    /// ForgeTypeIds.INVALID_VALUE is in the table, so passing it returns "INVALID" instead of
    /// throwing.
    /// </summary>
    public static string GetName(ForgeTypeId id) {
      if (id == null) { throw new ArgumentException("id is null"); }
      ValueInfo vi = null;
      if (!mapById.TryGetValue(id, out vi) || vi == null) { throw new InvalidOperationException(string.Format("id not found ({0})", id.TypeId)); }
      return vi.Name;
    }
    /// <summary>
    /// Unlike GetName, null is answered with false rather than an exception. This lets the method
    /// act as a guard before GetName or GetValue(ForgeTypeId).
    /// </summary>
    public static bool IsKnownId(ForgeTypeId id) {
      if (id == null) { return false; }
      ValueInfo vi = null;
      if (!mapById.TryGetValue(id, out vi) || vi == null) { return false; }
      return true;
    }
    /// <summary>
    /// Null and empty both throw ArgumentException here, whereas IsKnownName lets an empty string
    /// through. Example: GetId("PG_GENERAL") returns the id stored from GroupTypeId.General.
    /// </summary>
    public static ForgeTypeId GetId(string name) {
      if (string.IsNullOrEmpty(name)) { throw new ArgumentException("name is null or empty"); }
      ValueInfo vi = null;
      if (!mapByName.TryGetValue(name, out vi) || vi == null) { throw new InvalidOperationException(string.Format("name not found ({0})", name)); }
      return vi.Id;
    }
    /// <summary>
    /// Maps an id to its integer. For example, the id from GroupTypeId.Constraints yields -5000119,
    /// and ForgeTypeIds.INVALID_VALUE yields -1.
    /// </summary>
    public static int GetValue(ForgeTypeId id) {
      if (id == null) { throw new ArgumentException("id is null"); }
      ValueInfo vi = null;
      if (!mapById.TryGetValue(id, out vi) || vi == null) { throw new InvalidOperationException(string.Format("id not found ({0})", id.TypeId)); }
      return vi.Value;
    }
    /// <summary>
    /// Same lookup path as GetId(string) but returns the integer, so GetValue("PG_IDENTITY_DATA")
    /// gives -5000100.
    /// </summary>
    public static int GetValue(string name) {
      if (string.IsNullOrEmpty(name)) { throw new ArgumentException("name is null or empty"); }
      ValueInfo vi = null;
      if (!mapByName.TryGetValue(name, out vi) || vi == null) { throw new InvalidOperationException(string.Format("name not found ({0})", name)); }
      return vi.Value;
    }
    /// <summary>
    /// Any int is accepted with no argument check, and a miss throws InvalidOperationException. For
    /// example, -1 returns ForgeTypeIds.INVALID_VALUE, while -5000102, which no entry uses, throws.
    /// </summary>
    public static ForgeTypeId GetId(int value) {
      ValueInfo vi = null;
      if (!mapByValue.TryGetValue(value, out vi) || vi == null) { throw new InvalidOperationException(string.Format("value not found ({0})", value)); }
      return vi.Id;
    }

    /// <summary>
    /// Returns its argument unchanged. Every table entry passes its GroupTypeId through this one
    /// method.
    /// </summary>
    private static ForgeTypeId GetTypeId(ForgeTypeId gtid) {
      return gtid;
    }

    /// <summary>
    /// Assigned once by the static constructor and only read afterwards; no member adds or removes
    /// entries.
    /// </summary>
    private static Dictionary<string, ValueInfo> mapByName;
    private static Dictionary<ForgeTypeId, ValueInfo> mapById;
    private static Dictionary<int, ValueInfo> mapByValue;
  }
}
