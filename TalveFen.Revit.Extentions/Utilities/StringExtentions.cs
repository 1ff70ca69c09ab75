using System.IO;

namespace TalveFen.Revit.Extentions.Utilities
{
    public static class StringExtentions
    {
        /// <summary>
        /// A file name is valid when it holds no character that file names may not hold; a null,
        /// empty or blank name is valid only when allowEmpty is set.
        /// </summary>
        public static bool IsFileNameValid(this string fileName, bool allowEmpty)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return allowEmpty;
            }
            return fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
