namespace TalveFen.Utilities.FileUtils;

public static class FileNameUtils
{
    /// <summary>
    /// A temporary file name beside the given file: the same path with ".tmp" added.
    /// </summary>
    public static string GetFileTempName(string path) => path + ".tmp";
}
