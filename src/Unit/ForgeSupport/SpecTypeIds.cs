using Autodesk.Revit.DB;

namespace Welvidor.RevitAPI.Unit.ForgeSupport
{
    /*
     * IN THE SAAS REVIT 2023 REPOSITORIES THIS IS THE INTERFACE TO BE IMPLEMENTED INSTEAD OF "Autodesk.Revit.DB.UnitTypeId" ("...Unit1X.UnitTypeIds")
     */

    /// <summary>
    /// The properties of this static class coincide to those UnitTypeIds in Autodesk repositories for "Revit 2022" and earlier 
    /// The client ambiguously had taken the same identifiers names for "UnitTypeId" as for "ForgeTypeId" in order to make the change to SaaS repositories as simple as possible.
    /// But in SaaS repositories the UnitTypeIds are replaced by ForgeTypeId instances. ( see the 'FParameterType.cs' file )
    /// </summary>
    public static class SpecTypeIds
    {
        /// <summary>
        /// These fields call FParameterType.GetId when SpecTypeIds is first initialized. Each
        /// string must therefore match a table name exactly, case included, or GetId throws
        /// InvalidOperationException and SpecTypeIds becomes unusable.
        /// </summary>
        public static readonly ForgeTypeId Boolean_YesNo = FParameterType.GetId("YesNo");

        public static readonly ForgeTypeId Int_Integer = FParameterType.GetId("Integer");
        public static readonly ForgeTypeId Int_NumberOfPoles = FParameterType.GetId("NumberOfPoles");

        public static readonly ForgeTypeId Reference_Image = FParameterType.GetId("Image");
        public static readonly ForgeTypeId Reference_LoadClassification = FParameterType.GetId("LoadClassification");
        public static readonly ForgeTypeId Reference_Material = FParameterType.GetId("Material");

        public static readonly ForgeTypeId String_MultilineText = FParameterType.GetId("MultilineText");
        public static readonly ForgeTypeId String_Text = FParameterType.GetId("Text");
        /// <summary>
        /// The table spells this name in capitals ("URL"), unlike the field name.
        /// </summary>
        public static readonly ForgeTypeId String_Url = FParameterType.GetId("URL");
    }
}
