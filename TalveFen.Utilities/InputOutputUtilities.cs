using System.IO;

namespace TalveFen.Utilities;

public static class InputOutputUtilities
{
    public static bool DirectoryExists(string path) => Directory.Exists(path);

    public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

    /// <summary>
    /// Deletes the file when it is there; a missing file is no error.
    /// </summary>
    public static void DeleteFile(string path)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// Copies over an existing destination.
    /// </summary>
    public static void CopyFile(string sourcePath, string destinationPath) => File.Copy(sourcePath, destinationPath, true);
}
