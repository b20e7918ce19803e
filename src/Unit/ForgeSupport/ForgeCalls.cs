/*
 * Thin static wrappers around Revit API calls that take or return ForgeTypeId for parameter groups
 * and data types. Only two kinds add behavior: the binding map wrappers turn an empty group id
 * into null, and the group getter turns an out-of-range failure into ForgeTypeIds.INVALID_VALUE.
 */
using System;
using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit.ForgeSupport {
  public static class ForgeCalls {
    /// <summary>
    /// A non-null group whose Empty() reports true is passed on as null. A null group is passed on
    /// unchanged.
    /// </summary>
    public static bool BindingMap_Insert(BindingMap obj, Definition key, Binding item, ForgeTypeId parameterGroup) {
      if (parameterGroup != null && parameterGroup.Empty()) { parameterGroup = null; }
      return obj.Insert(key, item, parameterGroup);
    }
    /// <summary>
    /// Applies the same empty-to-null rule as BindingMap_Insert before calling ReInsert.
    /// </summary>
    public static bool BindingMap_ReInsert(BindingMap obj, Definition key, Binding item, ForgeTypeId parameterGroup) {
      if (parameterGroup != null && parameterGroup.Empty()) { parameterGroup = null; }
      return obj.ReInsert(key, item, parameterGroup);
    }
    public static ForgeTypeId Definition_ParameterType(Definition obj) {
      return obj.GetDataType();
    }
    /// <summary>
    /// Revit's ArgumentOutOfRangeException from GetGroupTypeId becomes ForgeTypeIds.INVALID_VALUE,
    /// the INVALID entry of FBuiltInParameterGroup. FBuiltInParameterGroup.GetName then gives
    /// "INVALID" and GetValue gives -1. Other exceptions still propagate.
    /// </summary>
    public static ForgeTypeId Definition_ParameterGroup(Definition obj) {
      try {
        return obj.GetGroupTypeId();
      } catch (Autodesk.Revit.Exceptions.ArgumentOutOfRangeException) {
        return ForgeTypeIds.INVALID_VALUE;
      }
    }
    public static FamilyParameter FamilyManager_AddParameter(FamilyManager obj, string paramName, ForgeTypeId paramGroup, ForgeTypeId paramType, bool isInstance) {
      return obj.AddParameter(paramName, paramGroup, paramType, isInstance);
    }
    public static FamilyParameter FamilyManager_AddParameter(FamilyManager obj, ExternalDefinition paramDef, ForgeTypeId paramGroup, bool isInstance) {
      return obj.AddParameter(paramDef, paramGroup, isInstance);
    }
    public static FamilyParameter FamilyManager_AddParameter(FamilyManager obj, string paramName, ForgeTypeId paramGroup, Category paramCat, bool isInstance) {
      return obj.AddParameter(paramName, paramGroup, paramCat, isInstance);
    }
    public static FamilyParameter FamilyManager_ReplaceParameter(FamilyManager obj, FamilyParameter famParam, ExternalDefinition paramDef, ForgeTypeId paramGroup, bool isInstance) {
      return obj.ReplaceParameter(famParam, paramDef, paramGroup, isInstance);
    }
    public static String LabelUtils_GetLabelForGroup(ForgeTypeId group) {
      return LabelUtils.GetLabelForGroup(group);
    }
  }
}
