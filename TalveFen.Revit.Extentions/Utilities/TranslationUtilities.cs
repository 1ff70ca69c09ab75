using Ac.Mui;

namespace TalveFen.Revit.Extentions.Utilities
{
    public static class TranslationUtilities
    {
        /// <summary>
        /// The text of the ml code in this part's string table, else the default.
        /// </summary>
        public static string GetText(string mlCode, string defaultValue)
        {
            return Localization.GetString(typeof(TranslationUtilities).Assembly, mlCode, defaultValue, null, false, false);
        }
    }
}
