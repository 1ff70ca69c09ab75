using System.IO;
using System.Linq;

namespace TalveFen.Utilities;

public static class StringUtils
{
    /// <summary>
    /// Replaces each character that a file name may not hold with '_'. The folder separators '\'
    /// and '/' stay, so a file name may name subfolders.
    /// </summary>
    public static string PrepareFileName(string fileName)
    {
        foreach (char c in Path.GetInvalidFileNameChars().Where(c => c != '\\' && c != '/'))
        {
            fileName = fileName.Replace(c, '_');
        }
        return fileName;
    }
}
