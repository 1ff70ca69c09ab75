/*
 * Builds the special entries shown alongside real parameters: a by-configuration choice, a
 * create-shared-parameter choice and a calculated sort mark number. Each entry carries a fixed
 * GUID string as its Uid and a localized caption. The extension methods recognize these entries
 * later by comparing a uid against the same strings.
 */
using TalveFen.BimCore.Enums;
using TalveFen.BimCore.Models.Parameters;
using TalveFen.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace TalveFen.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static class AdditionalCalculatedParamInfoUtils
    {
         /// <summary>
         /// These strings are also the Uid values of the entries built below, so any uid holding
         /// the same text is treated as that entry.
         /// </summary>
         public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
        
        public static ParamInfo ConstructByConfigurationParamInfo()
        {
            return new ParamInfo(ByConfigParamGuid,
                 TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>") );
        }

        public static ParamInfo ConstructCreateSharedParamParamInfo()
        {
            return new ParamInfo(CreateSharedParamGuid, 
                TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
        }

        /// <summary>
        /// Unlike the two caption-only entries, this one also sets its source, storage type and
        /// read-only flag through the initializer.
        /// </summary>
        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            return new ParamInfo()
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = ParameterSource.Calculated,
                ParamStorageType = StorageType.Integer,
                IsReadOnly = true,
            };
        }

        /// <summary>
        /// Plain == is ordinal and case-sensitive, so a lowercase or braced form of the same GUID
        /// returns false, as does a null uid.
        /// </summary>
        public static bool IsByConfigParam(this string uid) => uid == ByConfigParamGuid;
        public static bool IsCreateSharedParamGuid(this string uid) => uid == CreateSharedParamGuid;
        public static bool IsCalculatedSortMarkParamGuid(this string uid) => uid == CalculatedSortMarkParamGuid;
    }
}
