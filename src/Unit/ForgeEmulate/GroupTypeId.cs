/*
 * Exposes a fixed catalogue of parameter-group identifiers, each a ForgeTypeId built from one
 * BuiltInParameterGroup value, and lets callers look them up. On first use of the class, the
 * static field initializers create every constant, and then the static constructor gathers every
 * public static ForgeTypeId field by reflection. Those fields go into a set and into two
 * dictionaries, one keyed by the legacy enum value and one by the id's TypeId string. All, IsValid
 * and both Get overloads only read these collections, so a new group needs nothing more than
 * another public static readonly field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit.ForgeEmulate
{
  /// <summary>
  /// Static holder whose public fields double as its data source: InitCollections reads them back
  /// through reflection, so the field list is also the lookup table.
  /// </summary>
  public static class GroupTypeId
  {
    /// <summary>
    /// Each constant wraps exactly one BuiltInParameterGroup; InitCollections later indexes it
    /// under that enum value and under its TypeId, so
    /// GroupTypeId.Get(BuiltInParameterGroup.PG_GEO_LOCATION) returns this very instance.
    /// </summary>
    public static readonly ForgeTypeId GeoLocation = new ForgeTypeId(BuiltInParameterGroup.PG_GEO_LOCATION);

    public static readonly ForgeTypeId StructuralSectionGeometry = new ForgeTypeId(BuiltInParameterGroup.PG_STRUCTURAL_SECTION_GEOMETRY);

    public static readonly ForgeTypeId EnergyAnalysisBldgConsMtlThermalProps = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_BLDG_CONS_MTL_THERMAL_PROPS);

    public static readonly ForgeTypeId EnergyAnalysisRoomSpaceData = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_ROOM_SPACE_DATA);

    public static readonly ForgeTypeId EnergyAnalysisBuildingData = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_BUILDING_DATA);

    public static readonly ForgeTypeId CouplerArray = new ForgeTypeId(BuiltInParameterGroup.PG_COUPLER_ARRAY);

    public static readonly ForgeTypeId EnergyAnalysisAdvanced = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_ADVANCED);

    public static readonly ForgeTypeId ReleasesMemberForces = new ForgeTypeId(BuiltInParameterGroup.PG_RELEASES_MEMBER_FORCES);

    public static readonly ForgeTypeId SecondaryEnd = new ForgeTypeId(BuiltInParameterGroup.PG_SECONDARY_END);

    public static readonly ForgeTypeId PrimaryEnd = new ForgeTypeId(BuiltInParameterGroup.PG_PRIMARY_END);

    public static readonly ForgeTypeId Moments = new ForgeTypeId(BuiltInParameterGroup.PG_MOMENTS);

    public static readonly ForgeTypeId Forces = new ForgeTypeId(BuiltInParameterGroup.PG_FORCES);

    public static readonly ForgeTypeId FabricationProductData = new ForgeTypeId(BuiltInParameterGroup.PG_FABRICATION_PRODUCT_DATA);

    public static readonly ForgeTypeId Reference = new ForgeTypeId(BuiltInParameterGroup.PG_REFERENCE);

    public static readonly ForgeTypeId GeometryPositioning = new ForgeTypeId(BuiltInParameterGroup.PG_GEOMETRY_POSITIONING);

    public static readonly ForgeTypeId DivisionGeometry = new ForgeTypeId(BuiltInParameterGroup.PG_DIVISION_GEOMETRY);

    public static readonly ForgeTypeId SegmentsFittings = new ForgeTypeId(BuiltInParameterGroup.PG_SEGMENTS_FITTINGS);

    public static readonly ForgeTypeId ContinuousrailEndTopExtension = new ForgeTypeId(BuiltInParameterGroup.PG_CONTINUOUSRAIL_END_TOP_EXTENSION);

    public static readonly ForgeTypeId ContinuousrailBeginBottomExtension = new ForgeTypeId(BuiltInParameterGroup.PG_CONTINUOUSRAIL_BEGIN_BOTTOM_EXTENSION);

    public static readonly ForgeTypeId StairsWinders = new ForgeTypeId(BuiltInParameterGroup.PG_STAIRS_WINDERS);

    public static readonly ForgeTypeId StairsSupports = new ForgeTypeId(BuiltInParameterGroup.PG_STAIRS_SUPPORTS);

    public static readonly ForgeTypeId StairsOpenEndConnection = new ForgeTypeId(BuiltInParameterGroup.PG_STAIRS_OPEN_END_CONNECTION);

    public static readonly ForgeTypeId RailingSystemSecondaryFamilyHandrails = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_SECONDARY_FAMILY_HANDRAILS);

    public static readonly ForgeTypeId StairsTreadsRisers = new ForgeTypeId(BuiltInParameterGroup.PG_STAIRS_TREADS_RISERS);

    public static readonly ForgeTypeId StairsCalculatorRules = new ForgeTypeId(BuiltInParameterGroup.PG_STAIRS_CALCULATOR_RULES);

    public static readonly ForgeTypeId SplitProfileDimensions = new ForgeTypeId(BuiltInParameterGroup.PG_SPLIT_PROFILE_DIMENSIONS);

    public static readonly ForgeTypeId Length = new ForgeTypeId(BuiltInParameterGroup.PG_LENGTH);

    public static readonly ForgeTypeId Nodes = new ForgeTypeId(BuiltInParameterGroup.PG_NODES);

    public static readonly ForgeTypeId AnalyticalProperties = new ForgeTypeId(BuiltInParameterGroup.PG_ANALYTICAL_PROPERTIES);

    public static readonly ForgeTypeId AnalyticalAlignment = new ForgeTypeId(BuiltInParameterGroup.PG_ANALYTICAL_ALIGNMENT);

    public static readonly ForgeTypeId SystemtypeRisedrop = new ForgeTypeId(BuiltInParameterGroup.PG_SYSTEMTYPE_RISEDROP);

    public static readonly ForgeTypeId Lining = new ForgeTypeId(BuiltInParameterGroup.PG_LINING);

    public static readonly ForgeTypeId Insulation = new ForgeTypeId(BuiltInParameterGroup.PG_INSULATION);

    public static readonly ForgeTypeId OverallLegend = new ForgeTypeId(BuiltInParameterGroup.PG_OVERALL_LEGEND);

    public static readonly ForgeTypeId Visibility = new ForgeTypeId(BuiltInParameterGroup.PG_VISIBILITY);

    public static readonly ForgeTypeId Support = new ForgeTypeId(BuiltInParameterGroup.PG_SUPPORT);

    public static readonly ForgeTypeId RailingSystemSegmentVGrid = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_V_GRID);

    public static readonly ForgeTypeId RailingSystemSegmentUGrid = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_U_GRID);

    public static readonly ForgeTypeId RailingSystemSegmentPosts = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_POSTS);

    public static readonly ForgeTypeId RailingSystemSegmentPatternRemainder = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_PATTERN_REMAINDER);

    public static readonly ForgeTypeId RailingSystemSegmentPatternRepeat = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_PATTERN_REPEAT);

    public static readonly ForgeTypeId RailingSystemFamilySegmentPattern = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_FAMILY_SEGMENT_PATTERN);

    public static readonly ForgeTypeId RailingSystemFamilyHandrails = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_FAMILY_HANDRAILS);

    public static readonly ForgeTypeId RailingSystemFamilyTopRail = new ForgeTypeId(BuiltInParameterGroup.PG_RAILING_SYSTEM_FAMILY_TOP_RAIL);

    public static readonly ForgeTypeId ConceptualEnergyDataBuildingServices = new ForgeTypeId(BuiltInParameterGroup.PG_CONCEPTUAL_ENERGY_DATA_BUILDING_SERVICES);

    public static readonly ForgeTypeId Data = new ForgeTypeId(BuiltInParameterGroup.PG_DATA);

    public static readonly ForgeTypeId ElectricalCircuiting = new ForgeTypeId(BuiltInParameterGroup.PG_ELECTRICAL_CIRCUITING);

    public static readonly ForgeTypeId General = new ForgeTypeId(BuiltInParameterGroup.PG_GENERAL);

    public static readonly ForgeTypeId Flexible = new ForgeTypeId(BuiltInParameterGroup.PG_FLEXIBLE);

    public static readonly ForgeTypeId EnergyAnalysisConceptualModel = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_CONCEPTUAL_MODEL);

    public static readonly ForgeTypeId EnergyAnalysisDetailedModel = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_DETAILED_MODEL);

    public static readonly ForgeTypeId EnergyAnalysisDetailedAndConceptualModels = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_DETAILED_AND_CONCEPTUAL_MODELS);

    public static readonly ForgeTypeId Fitting = new ForgeTypeId(BuiltInParameterGroup.PG_FITTING);

    public static readonly ForgeTypeId ConceptualEnergyData = new ForgeTypeId(BuiltInParameterGroup.PG_CONCEPTUAL_ENERGY_DATA);

    public static readonly ForgeTypeId Area = new ForgeTypeId(BuiltInParameterGroup.PG_AREA);

    public static readonly ForgeTypeId AdskModelProperties = new ForgeTypeId(BuiltInParameterGroup.PG_ADSK_MODEL_PROPERTIES);

    public static readonly ForgeTypeId CurtainGridV = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID_V);

    public static readonly ForgeTypeId CurtainGridU = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID_U);

    public static readonly ForgeTypeId Display = new ForgeTypeId(BuiltInParameterGroup.PG_DISPLAY);

    public static readonly ForgeTypeId AnalysisResults = new ForgeTypeId(BuiltInParameterGroup.PG_ANALYSIS_RESULTS);

    public static readonly ForgeTypeId SlabShapeEdit = new ForgeTypeId(BuiltInParameterGroup.PG_SLAB_SHAPE_EDIT);

    public static readonly ForgeTypeId LightPhotometrics = new ForgeTypeId(BuiltInParameterGroup.PG_LIGHT_PHOTOMETRICS);

    public static readonly ForgeTypeId PatternApplication = new ForgeTypeId(BuiltInParameterGroup.PG_PATTERN_APPLICATION);

    public static readonly ForgeTypeId GreenBuilding = new ForgeTypeId(BuiltInParameterGroup.PG_GREEN_BUILDING);

    /// <summary>
    /// Profilen2 and Profilen1 wrap PG_PROFILE_2 and PG_PROFILE_1; lookups by enum value or TypeId
    /// reach these fields regardless of their spelling, since only the values are indexed.
    /// </summary>
    public static readonly ForgeTypeId Profilen2 = new ForgeTypeId(BuiltInParameterGroup.PG_PROFILE_2);

    public static readonly ForgeTypeId Profilen1 = new ForgeTypeId(BuiltInParameterGroup.PG_PROFILE_1);

    public static readonly ForgeTypeId Profile = new ForgeTypeId(BuiltInParameterGroup.PG_PROFILE);

    public static readonly ForgeTypeId TrussFamilyBottomChord = new ForgeTypeId(BuiltInParameterGroup.PG_TRUSS_FAMILY_BOTTOM_CHORD);

    public static readonly ForgeTypeId TrussFamilyTopChord = new ForgeTypeId(BuiltInParameterGroup.PG_TRUSS_FAMILY_TOP_CHORD);

    public static readonly ForgeTypeId TrussFamilyDiagWeb = new ForgeTypeId(BuiltInParameterGroup.PG_TRUSS_FAMILY_DIAG_WEB);

    public static readonly ForgeTypeId TrussFamilyVertWeb = new ForgeTypeId(BuiltInParameterGroup.PG_TRUSS_FAMILY_VERT_WEB);

    public static readonly ForgeTypeId Title = new ForgeTypeId(BuiltInParameterGroup.PG_TITLE);

    public static readonly ForgeTypeId FireProtection = new ForgeTypeId(BuiltInParameterGroup.PG_FIRE_PROTECTION);

    public static readonly ForgeTypeId RotationAbout = new ForgeTypeId(BuiltInParameterGroup.PG_ROTATION_ABOUT);

    public static readonly ForgeTypeId TranslationIn = new ForgeTypeId(BuiltInParameterGroup.PG_TRANSLATION_IN);

    public static readonly ForgeTypeId AnalyticalModel = new ForgeTypeId(BuiltInParameterGroup.PG_ANALYTICAL_MODEL);

    public static readonly ForgeTypeId RebarArray = new ForgeTypeId(BuiltInParameterGroup.PG_REBAR_ARRAY);

    public static readonly ForgeTypeId RebarSystemLayers = new ForgeTypeId(BuiltInParameterGroup.PG_REBAR_SYSTEM_LAYERS);

    public static readonly ForgeTypeId CurtainGrid = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID);

    public static readonly ForgeTypeId CurtainMullionn2 = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_MULLION_2);

    public static readonly ForgeTypeId CurtainMullionHoriz = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_MULLION_HORIZ);

    public static readonly ForgeTypeId CurtainMullionn1 = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_MULLION_1);

    public static readonly ForgeTypeId CurtainMullionVert = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_MULLION_VERT);

    public static readonly ForgeTypeId CurtainGridn2 = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID_2);

    public static readonly ForgeTypeId CurtainGridHoriz = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID_HORIZ);

    public static readonly ForgeTypeId CurtainGridn1 = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID_1);

    public static readonly ForgeTypeId CurtainGridVert = new ForgeTypeId(BuiltInParameterGroup.PG_CURTAIN_GRID_VERT);

    public static readonly ForgeTypeId Ifc = new ForgeTypeId(BuiltInParameterGroup.PG_IFC);

    public static readonly ForgeTypeId EnergyAnalysis = new ForgeTypeId(BuiltInParameterGroup.PG_ENERGY_ANALYSIS);

    public static readonly ForgeTypeId StructuralAnalysis = new ForgeTypeId(BuiltInParameterGroup.PG_STRUCTURAL_ANALYSIS);

    public static readonly ForgeTypeId MechanicalAirflow = new ForgeTypeId(BuiltInParameterGroup.PG_MECHANICAL_AIRFLOW);

    public static readonly ForgeTypeId MechanicalLoads = new ForgeTypeId(BuiltInParameterGroup.PG_MECHANICAL_LOADS);

    public static readonly ForgeTypeId ElectricalLoads = new ForgeTypeId(BuiltInParameterGroup.PG_ELECTRICAL_LOADS);

    public static readonly ForgeTypeId ElectricalLighting = new ForgeTypeId(BuiltInParameterGroup.PG_ELECTRICAL_LIGHTING);

    public static readonly ForgeTypeId Text = new ForgeTypeId(BuiltInParameterGroup.PG_TEXT);

    public static readonly ForgeTypeId ViewCamera = new ForgeTypeId(BuiltInParameterGroup.PG_VIEW_CAMERA);

    public static readonly ForgeTypeId ViewExtents = new ForgeTypeId(BuiltInParameterGroup.PG_VIEW_EXTENTS);

    public static readonly ForgeTypeId Pattern = new ForgeTypeId(BuiltInParameterGroup.PG_PATTERN);

    public static readonly ForgeTypeId Constraints = new ForgeTypeId(BuiltInParameterGroup.PG_CONSTRAINTS);

    public static readonly ForgeTypeId Phasing = new ForgeTypeId(BuiltInParameterGroup.PG_PHASING);

    public static readonly ForgeTypeId Mechanical = new ForgeTypeId(BuiltInParameterGroup.PG_MECHANICAL);

    public static readonly ForgeTypeId Structural = new ForgeTypeId(BuiltInParameterGroup.PG_STRUCTURAL);

    public static readonly ForgeTypeId Plumbing = new ForgeTypeId(BuiltInParameterGroup.PG_PLUMBING);

    public static readonly ForgeTypeId StairStringers = new ForgeTypeId(BuiltInParameterGroup.PG_STAIR_STRINGERS);

    public static readonly ForgeTypeId StairRisers = new ForgeTypeId(BuiltInParameterGroup.PG_STAIR_RISERS);

    public static readonly ForgeTypeId StairTreads = new ForgeTypeId(BuiltInParameterGroup.PG_STAIR_TREADS);

    public static readonly ForgeTypeId Underlay = new ForgeTypeId(BuiltInParameterGroup.PG_UNDERLAY);

    public static readonly ForgeTypeId Materials = new ForgeTypeId(BuiltInParameterGroup.PG_MATERIALS);

    public static readonly ForgeTypeId Graphics = new ForgeTypeId(BuiltInParameterGroup.PG_GRAPHICS);

    public static readonly ForgeTypeId Construction = new ForgeTypeId(BuiltInParameterGroup.PG_CONSTRUCTION);

    public static readonly ForgeTypeId Geometry = new ForgeTypeId(BuiltInParameterGroup.PG_GEOMETRY);

    public static readonly ForgeTypeId IdentityData = new ForgeTypeId(BuiltInParameterGroup.PG_IDENTITY_DATA);

    public static readonly ForgeTypeId RouteAnalysis = new ForgeTypeId(BuiltInParameterGroup.PG_ROUTE_ANALYSIS);

    public static readonly ForgeTypeId Electrical = new ForgeTypeId(BuiltInParameterGroup.PG_ELECTRICAL);

    /// <summary>
    /// Last constant in textual order; C# runs static field initializers in that order before the
    /// static constructor body, so this and every field above are assigned when InitCollections
    /// reads them.
    /// </summary>
    public static readonly ForgeTypeId ElectricalEngineering = new ForgeTypeId(BuiltInParameterGroup.PG_ELECTRICAL_ENGINEERING);

    /// <summary>
    /// Every catalogued id, filled once in InitCollections; backs both All and IsValid.
    /// </summary>
    private static HashSet<ForgeTypeId> allIds;
    
    /// <summary>
    /// Maps each legacy group to its constant; a group with no matching field is simply absent,
    /// which Get(BuiltInParameterGroup) reports as null.
    /// </summary>
    private static Dictionary<BuiltInParameterGroup, ForgeTypeId> allLegacyIds;

    /// <summary>
    /// Runs once, after all field initializers, so the reflection pass sees fully built constants;
    /// the lookup members rely on this having completed before they read the collections.
    /// </summary>
    static GroupTypeId()
    {
      InitCollections();
    }

    /// <summary>
    /// Returns the same HashSet instance that InitCollections built, viewed through ISet, not a
    /// fresh copy per call.
    /// </summary>
    public static ISet<ForgeTypeId> All
    {
      get { return allIds; }
    }
    
    /// <summary>
    /// Membership test against the catalogue; an id created elsewhere passes only if HashSet judges
    /// it equal to one of the constants through ForgeTypeId's Equals and GetHashCode.
    /// </summary>
    public static bool IsValid(ForgeTypeId id)
    {
      // A null id throws ArgumentException (not ArgumentNullException) rather than returning
      // false, so callers must check for null first if they want a plain answer.
      if (id == null)
      {
        throw new ArgumentException("id is null");
      }

      return allIds.Contains(id);
    }

    /// <summary>
    /// Reverse lookup from the legacy enum: for PG_GEO_LOCATION the dictionary holds the
    /// GeoLocation constant and that instance is returned; an enum value with no declared field
    /// yields null instead of throwing.
    /// </summary>
    public static ForgeTypeId Get(BuiltInParameterGroup legacyId)
    {
      ForgeTypeId ret = null;
      // TryGetValue already leaves ret at its default of null on a miss; the branch below keeps
      // that outcome explicit.
      if (!allLegacyIds.TryGetValue(legacyId, out ret))
      {
        ret = null;
      }

      return ret;
    }
    
    /// <summary>
    /// Lookup by the id's TypeId string using the dictionary's default comparer, which is ordinal
    /// and case-sensitive, so only an exact match of a constant's TypeId succeeds; unknown strings
    /// give null.
    /// </summary>
    public static ForgeTypeId Get(string typeId)
    {
      ForgeTypeId ret = null;
      // A null typeId makes Dictionary.TryGetValue throw ArgumentNullException, unlike the enum
      // overload, which cannot receive null.
      if (!allTypeIds.TryGetValue(typeId, out ret))
      {
        ret = null;
      }

      return ret;
    }

    /// <summary>
    /// Declared without an initializer, so it stays null until InitCollections assigns it;
    /// Get(string) depends on the static constructor having run.
    /// </summary>
    private static Dictionary<string, ForgeTypeId> allTypeIds;

    /// <summary>
    /// Builds all three lookups in one pass over the class's own fields, so every constant appears
    /// in all three collections or in none.
    /// </summary>
    private static void InitCollections()
    {
      // The collections are created before the loop because each accepted field is added to all
      // three at once.
      allIds = new HashSet<ForgeTypeId>();
      allLegacyIds = new Dictionary<BuiltInParameterGroup, ForgeTypeId>();
      allTypeIds = new Dictionary<string, ForgeTypeId>();

      /* get all constants from the current class type*/
      foreach (FieldInfo fi in typeof(GroupTypeId).GetTypeInfo().DeclaredFields)
      {
        // checking if the field may be published
        if (fi != null && fi.IsPublic && fi.IsStatic)
        {
          // Guards against any public static field of another type; without it, the cast below
          // would yield null for such a field, and the field would only be skipped by the null
          // check.
          if (fi.FieldType != typeof(ForgeTypeId))
          {
            // Skipped fields are left out of All and both Get lookups.
            continue;
          }

          // all GroupTypeId constants are inited with a ForgeTypeId instance
          // the value may be retrieved
          ForgeTypeId id = fi.GetValue(null) as ForgeTypeId;
          // A public static ForgeTypeId field holding null is left out of every collection rather
          // than indexed under a null key.
          if (id != null)
          {
            // HashSet.Add ignores a repeat, so a second field that compares equal to an earlier
            // one would not grow All.
            allIds.Add(id);
            // Dictionary.Add throws on a duplicate key, so two fields wrapping the same
            // BuiltInParameterGroup would abort type initialization, and every later use of
            // GroupTypeId would then fail with TypeInitializationException.
            allLegacyIds.Add(id.BuiltInParameterGroup, id);
            // The TypeId strings must also be distinct across fields; a repeat fails here in the
            // same way as a repeated enum value on the line above.
            allTypeIds.Add(id.TypeId, id);
          }
        }
      }
    }
  }
}
