using System.IO;
using Ac.Mui;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalveFen.Utilities.AppDomainUtils;
using Autodesk.Revit.DB.Structure;

namespace TalveFen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The text of the ml code in this part's string table, else empty.
        /// </summary>
        public static string GetString(string mlCode) => GetString(mlCode, "");

        /// <summary>
        /// The text of the ml code in this part's string table, else the default.
        /// </summary>
        public static string GetString(string mlCode, string defaultValue)
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, defaultValue, null, false, false);
        }
    }

    public static class StudTypeUtilities
    {
        /// <summary>
        /// The stud type's name from the string table, under "enumStudType" and the type's name;
        /// empty when the table lacks it. The same name serves every configuration, material and
        /// tab.
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            return FramingLocalizationUtils.GetString("enumStudType" + studType);
        }
    }

    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file name for the desired language: English keeps the name, another language adds
        /// "_" and its code before the extension, e.g. Tab_de.png.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string language = ConfigAppDomain.GetDesiredLanguage();
            if (language == "en")
            {
                return fileName;
            }
            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
