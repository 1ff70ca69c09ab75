/*
 * Resolves file and folder paths under the user's roaming and local application-data folders,
 * creating missing folders along the way, and reads or writes XML through SerializationUtils at
 * those paths. Folder names come from ConfigAppDomain keys and fall back to values in
 * Properties.Resources, so the resulting paths depend on what was stored in the AppDomain before
 * the call. Most path builders share one FileExistsAction policy for an existing target: leave it,
 * delete it, delete or fall back to an indexed name, or take the first free indexed name. The
 * class also edits the library path dictionary of the Revit application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Autodesk.Revit.UI;

namespace TalveFen.Utilities.AppDomainUtils;

public class ApplicationData
{
    /// <summary>
    /// Chooses what a path builder does when a file already exists at the resolved path. None
    /// returns the existing path untouched.
    /// </summary>
    public enum FileExistsAction
    {
        None,
        Delete,
        /// <summary>
        /// Tries to delete the file and, only if the delete throws, falls back to the first free
        /// indexed name.
        /// </summary>
        DeleteOrAddIndex,
        /// <summary>
        /// Never deletes; returns name1.ext, name2.ext and so on, whichever is free first.
        /// </summary>
        AddIndex
    }

    /// <summary>
    /// Maps the bool to Delete or None, so no indexing is reachable through this overload.
    /// </summary>
    public static string GetFileName(string FileName, bool DeleteIfExist)
    {
        return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }

    public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
    {
        // Maps the bool to Delete or None for the product-folder variant, which has no sub-product
        // level.
        return GetFileNameInToolsFolder(
            FileName,
            DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None
        );
    }

    /// <summary>
    /// Gives %AppData%\product\subProduct without creating it. Each part is read from the AppDomain
    /// and falls back to the resource value, and the _HACK key overrides the sub-product when it is
    /// set. Unlike GetFileName, this method never consults the StaticFolder key, so for CLT, OAK or
    /// documentation setups the two methods can point at different folders.
    /// </summary>
    public static string GetApplicationDataAndToolFolder()
    {
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string defaultProduct = Properties.Resources.ApplicationData_ProductG79;
        string defaultSubProduct = Properties.Resources.ApplicationData_SubProductG79;
        string product = ConfigAppDomain.GetValue("ApplicationData_ProductG79", defaultProduct);
        string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductG79", defaultSubProduct);
        subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductG79_HACK", subProduct);
        string path = Path.Combine(product, subProduct);
        return Path.Combine(folderPath, path);
    }

    /// <summary>
    /// Appends folderName to the product and sub-product folder. Here createIfNotExist defaults to
    /// true, unlike the toolName overload.
    /// </summary>
    public static string GetFolderInApplicationDataAndToolFolder(
        string folderName,
        bool createIfNotExist = true
    )
    {
        string folder = GetApplicationDataAndToolFolder();
        folder = Path.Combine(folder, folderName);
        if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
        {
            InputOutputUtilities.CreateDirectory(folder);
        }
        return folder;
    }

    /// <summary>
    /// Resolves %AppData%\product\toolName and skips the sub-product level. The folder is created
    /// only on request, because createIfNotExist defaults to false.
    /// </summary>
    public static string GetApplicationDataAndToolFolder(
        string toolName,
        bool createIfNotExist = false
    )
    {
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string defaultProduct = Properties.Resources.ApplicationData_ProductG79;
        string product = ConfigAppDomain.GetValue("ApplicationData_ProductG79", defaultProduct);
        string path = Path.Combine(product, toolName);
        string folder = Path.Combine(folderPath, path);
        if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
        {
            InputOutputUtilities.CreateDirectory(folder);
        }
        return folder;
    }

    /// <summary>
    /// Combines the two names under %AppData% with no configuration lookup and no folder creation.
    /// </summary>
    public static string GetApplicationDataAndToolFolder(
        string t4rName,
        string toolWithVersionName
    )
    {
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            t4rName,
            toolWithVersionName
        );
    }

    /// <summary>
    /// Returns the product folder only, as configured or from the resource default, and creates
    /// nothing.
    /// </summary>
    public static string GetApplicationData()
    {
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string defaultProduct = Properties.Resources.ApplicationData_ProductG79;
        string product = ConfigAppDomain.GetValue("ApplicationData_ProductG79", defaultProduct);
        return Path.Combine(folderPath, product);
    }

    /// <summary>
    /// Main resolver behind the serialization, rename and copy helpers. FileName may hold
    /// subfolders; it is split after combining, so its directory part joins the product and
    /// sub-product path. Missing folders are created even when the caller only reads, and then the
    /// existing-file policy is applied.
    /// </summary>
    public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
    {
        // FileName is replaced by the PrepareFileName result, and that value, not the caller's
        // text, feeds both the path and any indexed names.
        FileName = StringUtils.PrepareFileName(FileName);
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string defaultProduct = Properties.Resources.ApplicationData_ProductG79;
        string defaultSubProduct = Properties.Resources.ApplicationData_SubProductG79;
        string product = ConfigAppDomain.GetValue("ApplicationData_ProductG79", defaultProduct);
        string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductG79", defaultSubProduct);
        // Sub-product precedence runs in three steps: first the configured key; then, for CLT, OAK
        // or documentation setups, the StaticFolder key, whose fallback is the resource default
        // rather than the configured sub-product; last the _HACK key, which overrides both when
        // set. Example: sub-product key "CLT" with neither the StaticFolder key nor the _HACK key
        // set gives the resource default sub-product.
        if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
        {
            subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductG79StaticFolder", defaultSubProduct);
        }
        subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductG79_HACK", subProduct);
        string path = Path.Combine(product, subProduct);
        string relativePath = Path.Combine(path, FileName);
        // Splitting after the combine moves any folders in FileName into path. Example: FileName
        // "cache\a.xml" gives fileName "a.xml" and path product\subProduct\cache.
        string fileName = Path.GetFileName(relativePath);
        path = Path.GetDirectoryName(relativePath);
        string folder = Path.Combine(folderPath, path);
        if (!Directory.Exists(folder))
        {
            string level = folderPath;
            // Walks the relative path one segment at a time from the AppData root, creating each
            // missing level in order. Only backslashes count as separators.
            foreach (string segment in path.Split('\\'))
            {
                level = Path.Combine(level, segment);
                if (!Directory.Exists(level))
                {
                    Directory.CreateDirectory(level);
                }
            }
        }
        string fullPath = folder + "\\" + fileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    // The old file is removed and the same path is returned for a fresh write.
                    InputOutputUtilities.DeleteFile(fullPath);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    // The catch is reached only when the delete throws, for example on a locked
                    // file. A free indexed name is then searched as in AddIndex.
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        // Indexed names come from the original FileName. If FileName held
                        // subfolders, its directory part is dropped, and the indexed file is
                        // placed in folder all the same. Example: "log.txt" gives log1.txt, then
                        // log2.txt, and so on.
                        int index = 1;
                        do
                        {
                            string indexedFileName =
                                Path.GetFileNameWithoutExtension(FileName)
                                + index.ToString()
                                + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, indexedFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                    }
                    break;
                case FileExistsAction.AddIndex:
                {
                    // Counts up from 1 and checks each candidate until one does not exist.
                    // Example: with report.xml and report1.xml present, the loop tries report1.xml
                    // and then returns report2.xml.
                    int index = 1;
                    do
                    {
                        string indexedFileName =
                            Path.GetFileNameWithoutExtension(FileName)
                            + index.ToString()
                            + Path.GetExtension(FileName);
                        fullPath = Path.Combine(folder, indexedFileName);
                        index++;
                    } while (File.Exists(fullPath));
                    break;
                }
            }
        }
        return fullPath;
    }

    /// <summary>
    /// Resolves %LocalAppData%\Folder\FileName and creates Folder segment by segment when it is
    /// missing. Only FileExistsAction.Delete has an effect here; every other value returns the
    /// existing path as is. Subfolders inside FileName are not created.
    /// </summary>
    public static string GetFileNameInUserLocal(
        string Folder,
        string FileName,
        FileExistsAction fileExistsAction
    )
    {
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        string path = Path.Combine(folderPath, Folder);
        if (!Directory.Exists(path))
        {
            string[] segments = Folder.Split('\\');
            string level = folderPath;
            for (int i = 0; i <= segments.Length - 1; i++)
            {
                level = level + "\\" + segments[i];
                if (!Directory.Exists(level))
                {
                    Directory.CreateDirectory(level);
                }
            }
        }
        string fullPath = Path.Combine(path, FileName);
        if (File.Exists(fullPath) && fileExistsAction == FileExistsAction.Delete)
        {
            InputOutputUtilities.DeleteFile(fullPath);
        }
        return fullPath;
    }

    /// <summary>
    /// Builds Folder\FileName under any folder. Subfolders named in FileName are created only in
    /// the branch where Folder itself was missing; if Folder already exists, they are not created
    /// here.
    /// </summary>
    public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
    {
        if (!Directory.Exists(Folder))
        {
            Directory.CreateDirectory(Folder);
            string[] segments = FileName.Split('\\');
            string level = Folder;
            // Stopping at Length - 1 skips the last segment, which is the file name. Example:
            // "sub\a.xml" creates only Folder\sub.
            for (int i = 0; i < segments.Length - 1; i++)
            {
                level = level + "\\" + segments[i];
                if (!Directory.Exists(level))
                {
                    Directory.CreateDirectory(level);
                }
            }
        }
        string fullPath = Folder + "\\" + FileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        // Indexed names drop any subfolder part of FileName and are placed
                        // directly in Folder.
                        int index = 1;
                        do
                        {
                            string indexedFileName =
                                Path.GetFileNameWithoutExtension(FileName)
                                + index.ToString()
                                + Path.GetExtension(FileName);
                            fullPath = Path.Combine(Folder, indexedFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                    }
                    break;
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedFileName =
                            Path.GetFileNameWithoutExtension(FileName)
                            + index.ToString()
                            + Path.GetExtension(FileName);
                        fullPath = Path.Combine(Folder, indexedFileName);
                        index++;
                    } while (File.Exists(fullPath));
                    break;
                }
            }
        }
        return fullPath;
    }

    /// <summary>
    /// Returns the configured product folder name, or the resource default when the AppDomain key
    /// is unset.
    /// </summary>
    public static string GetToolNameFolderName()
    {
        string defaultValue = Properties.Resources.ApplicationData_ProductG79;
        return ConfigAppDomain.GetValue("ApplicationData_ProductG79", defaultValue);
    }

    /// <summary>
    /// Creates Folder\FolderName one segment at a time and returns it. Every segment of FolderName
    /// is a folder, so, unlike GetFileNameInFolder, the loop covers all of them.
    /// </summary>
    public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
    {
        string path = Path.Combine(Folder, FolderName);
        if (!Directory.Exists(path))
        {
            string[] segments = FolderName.Split('\\');
            string level = Folder;
            for (int i = 0; i <= segments.Length - 1; i++)
            {
                level = level + "\\" + segments[i];
                if (!Directory.Exists(level))
                {
                    Directory.CreateDirectory(level);
                }
            }
        }
        return path;
    }

    /// <summary>
    /// Works like GetFileName, but directly in the product folder with no sub-product level.
    /// FileName is neither prepared nor split, so subfolders in it are not created.
    /// </summary>
    public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
    {
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string defaultProduct = Properties.Resources.ApplicationData_ProductG79;
        string product = ConfigAppDomain.GetValue("ApplicationData_ProductG79", defaultProduct);
        string path = Path.Combine(folderPath, product);
        if (!Directory.Exists(path))
        {
            // Product may itself contain backslashes, so each of its segments under AppData is
            // created in turn.
            string[] segments = product.Split('\\');
            string level = folderPath;
            for (int i = 0; i <= segments.Length - 1; i++)
            {
                level = level + "\\" + segments[i];
                if (!Directory.Exists(level))
                {
                    Directory.CreateDirectory(level);
                }
            }
        }
        string fullPath = path + "\\" + FileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        int index = 1;
                        do
                        {
                            string indexedFileName =
                                Path.GetFileNameWithoutExtension(FileName)
                                + index.ToString()
                                + Path.GetExtension(FileName);
                            fullPath = Path.Combine(path, indexedFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                    }
                    break;
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedFileName =
                            Path.GetFileNameWithoutExtension(FileName)
                            + index.ToString()
                            + Path.GetExtension(FileName);
                        fullPath = Path.Combine(path, indexedFileName);
                        index++;
                    } while (File.Exists(fullPath));
                    break;
                }
            }
        }
        return fullPath;
    }

    /// <summary>
    /// Overwrites: the path is resolved with DeleteIfExist, so any earlier file is removed before
    /// the serializer writes.
    /// </summary>
    public static void SerializeXml(object oSerializationObject, string sFileName)
    {
        string fullPath = GetFileName(sFileName, DeleteIfExist: true);
        SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
    }

    /// <summary>
    /// Like the overload above, but under explicit product and sub-product folders, bypassing the
    /// AppDomain configuration. The folders are created segment by segment, and GetFullPath deletes
    /// an existing file.
    /// </summary>
    public static void SerializeXml(
        object oSerializationObject,
        string sFileName,
        string productFolder,
        string subProductFolder
    )
    {
        string path = Path.Combine(productFolder, subProductFolder);
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string folder = Path.Combine(folderPath, path);
        if (!Directory.Exists(folder))
        {
            string[] segments = path.Split('\\');
            string level = folderPath;
            for (int i = 0; i <= segments.Length - 1; i++)
            {
                level = level + "\\" + segments[i];
                if (!Directory.Exists(level))
                {
                    Directory.CreateDirectory(level);
                }
            }
        }
        string fullPath = GetFullPath(folder, sFileName, FileExistsAction.Delete);
        SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
    }

    /// <summary>
    /// Resolving with DeleteIfExist already removes the file, and it also creates any missing
    /// folders of the path.
    /// </summary>
    public static void DeleteFile(string sFileName)
    {
        InputOutputUtilities.DeleteFile(GetFileName(sFileName, DeleteIfExist: true));
    }

    /// <summary>
    /// Returns null when the file does not exist. Resolving through GetFileName still creates the
    /// folders, even though this method only reads.
    /// </summary>
    public static object DeserializeXml(Type oSerializationClass, string sFileName)
    {
        string fullPath = GetFileName(sFileName, DeleteIfExist: false);
        if (File.Exists(fullPath))
        {
            return SerializationUtils.Serializer.DeserializeXml(
                oSerializationClass,
                fullPath,
                false,
                false
            );
        }
        return null;
    }

    /// <summary>
    /// Reads under explicit product folders without creating anything. FileExistsAction.None keeps
    /// an existing file in place.
    /// </summary>
    public static object DeserializeXml(
        Type oSerializationClass,
        string sFileName,
        string productFolder,
        string subProductFolder
    )
    {
        string path = Path.Combine(productFolder, subProductFolder);
        string folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            path
        );
        string fullPath = GetFullPath(folder, sFileName, FileExistsAction.None);
        if (File.Exists(fullPath))
        {
            return SerializationUtils.Serializer.DeserializeXml(
                oSerializationClass,
                fullPath,
                false,
                false
            );
        }
        return null;
    }

    /// <summary>
    /// Returns the path only, with no folder creation and no file check.
    /// </summary>
    public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
    {
        string path = Path.Combine(productFolder, subProductFolder);
        string folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            path
        );
        return GetFullPath(folder, sFileName, FileExistsAction.None);
    }

    /// <summary>
    /// Combines folder and FileName and applies the existing-file policy. Unlike GetFileName it
    /// never creates folders, so callers that need them create them first, as SerializeXml does.
    /// </summary>
    public static string GetFullPath(
        string folder,
        string FileName,
        FileExistsAction fileExistsAction
    )
    {
        string fullPath = folder + "\\" + FileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        int index = 1;
                        do
                        {
                            string indexedFileName =
                                Path.GetFileNameWithoutExtension(FileName)
                                + index.ToString()
                                + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, indexedFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                    }
                    break;
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedFileName =
                            Path.GetFileNameWithoutExtension(FileName)
                            + index.ToString()
                            + Path.GetExtension(FileName);
                        fullPath = Path.Combine(folder, indexedFileName);
                        index++;
                    } while (File.Exists(fullPath));
                    break;
                }
            }
        }
        return fullPath;
    }

    /// <summary>
    /// Probes write access by creating and deleting test_Permissions.txt. The folder is built
    /// straight from the resource values, not from ConfigAppDomain, so it can differ from where
    /// GetFileName writes. If that folder is missing, the AppData root is probed instead. Any
    /// exception gives false.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder()
    {
        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string path = Path.Combine(
            Properties.Resources.ApplicationData_ProductG79,
            Properties.Resources.ApplicationData_SubProductG79
        );
        string folder = Path.Combine(folderPath, path);
        string testFile = folder + "\\test_Permissions.txt";
        if (Directory.Exists(folder))
        {
            try
            {
                // FileMode.Create overwrites a test file left behind by an earlier run.
                using (FileStream stream = new FileStream(testFile, FileMode.Create))
                {
                    using TextWriter textWriter = new StreamWriter(stream);
                    textWriter.WriteLine("some text");
                }
                // A failed delete also lands in the catch, so a folder that allows create but not
                // delete reports false.
                File.Delete(testFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        else
        {
            // Falls back to probing the AppData root itself when the product folder does not exist
            // yet.
            testFile = folderPath + "\\test_Permissions.txt";
            try
            {
                using (FileStream stream = new FileStream(testFile, FileMode.Create))
                {
                    using TextWriter textWriter = new StreamWriter(stream);
                    textWriter.WriteLine("sometext");
                }
                File.Delete(testFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs the same probe on a given folder. A folder that does not exist is not probed, and the
    /// method returns true.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
    {
        string path = folder + "\\test_Permissions.txt";
        if (Directory.Exists(folder))
        {
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    using TextWriter textWriter = new StreamWriter(stream);
                    textWriter.WriteLine("some text");
                }
                File.Delete(path);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Same as the two-argument overload, except that any exception from resolving or deserializing
    /// returns null instead of propagating.
    /// </summary>
    public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
    {
        try
        {
            string fullPath = GetFileName(sFileName, DeleteIfExist: false);
            if (File.Exists(fullPath))
            {
                return SerializationUtils.Serializer.DeserializeXml(
                    oSerializationClass,
                    fullPath,
                    false,
                    false
                );
            }
            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Reads from the full path as given, with no folder resolution. useCanDeserializeToCheck is
    /// passed as the serializer's last argument, and a missing file gives null.
    /// </summary>
    public static object DeserializeXmlFromPath(
        Type oSerializationClass,
        string fullPath,
        bool useCanDeserializeToCheck = false
    )
    {
        if (File.Exists(fullPath))
        {
            return SerializationUtils.Serializer.DeserializeXml(
                oSerializationClass,
                fullPath,
                false,
                useCanDeserializeToCheck
            );
        }
        return null;
    }

    /// <summary>
    /// Resolves through GetFileName without deleting, so an existing file is kept but missing
    /// folders are created.
    /// </summary>
    public static string GetFilePath(string sFileName)
    {
        return GetFileName(sFileName, DeleteIfExist: false);
    }

    /// <summary>
    /// Moves a file inside the resolved folder by copying and then deleting. The destination is
    /// deleted first during resolution, so File.Copy without overwrite does not fail on it. All
    /// exceptions are swallowed: if the copy fails the source stays, and if only the delete fails
    /// both files remain.
    /// </summary>
    public static void RenameFile(string pathOld, string pathNew)
    {
        try
        {
            string sourceFileName = GetFileName(pathOld, DeleteIfExist: false);
            string destFileName = GetFileName(pathNew, DeleteIfExist: true);
            File.Copy(sourceFileName, destFileName);
            File.Delete(sourceFileName);
        }
        catch (Exception) { }
    }

    public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
    {
        SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
    }

    /// <summary>
    /// Writes to a temporary file named by FileUtils, gives it the old file's creation and
    /// last-write times, copies it over fullPath, and deletes the temporary file. If any step
    /// throws, the object is written straight to fullPath without the saved dates. A file that does
    /// not exist yet is simply written.
    /// </summary>
    public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
    {
        if (File.Exists(fullPath))
        {
            try
            {
                string fileTempName = FileUtils.FileNameUtils.GetFileTempName(fullPath);
                DateTime lastWriteTime = FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                DateTime creationTime = FileUtils.FileInfoUtils.GetCreationTime(fullPath);
                SerializationUtils.Serializer.SerializeXml(oSerializationObject, fileTempName);
                // The times are set after serializing, because writing the temporary file would
                // otherwise reset its last-write time.
                FileUtils.FileInfoUtils.SetCreationTime(fileTempName, creationTime);
                FileUtils.FileInfoUtils.SetLastWriteTime(fileTempName, lastWriteTime);
                InputOutputUtilities.CopyFile(fileTempName, fullPath);
                InputOutputUtilities.DeleteFile(fileTempName);
            }
            catch
            {
                SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }
        else
        {
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }
    }

    /// <summary>
    /// Returns the path only and creates nothing.
    /// </summary>
    public static string GetFolderPath(string productFolder, string subProductFolder)
    {
        string path = Path.Combine(productFolder, subProductFolder);
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            path
        );
    }

    /// <summary>
    /// Swallows every failure, so a missing permission or a locked file goes unreported.
    /// </summary>
    public static void DeleteFileByFullPath(string fullPath)
    {
        try
        {
            File.Delete(fullPath);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Copies into the GetFileName folder under destinationFileName, deleting an existing target
    /// first. Returns the new path, or an empty string when the copy throws.
    /// </summary>
    public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
    {
        string sFileName = GetFileName(destinationFileName, DeleteIfExist: true);
        try
        {
            File.Copy(sourceFullFileName, sFileName);
            return sFileName;
        }
        catch { }
        return string.Empty;
    }

    /// <summary>
    /// Registers libraryPath in Revit's library paths under "T4B " plus displayName. Entries under
    /// the bare name and under the "T4B " and "T4R " prefixes are removed and saved first, then the
    /// dictionary is read again. A same-key entry with a different value is replaced, a matching
    /// one is left, and otherwise the new entry is added and saved.
    /// </summary>
    public static void SetLibraryPaths(
        UIControlledApplication application,
        string displayName,
        string libraryPath
    )
    {
        RemoveFromLibraryPath(application, displayName);
        IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
        // The prefix is added only after RemoveFromLibraryPath, which takes the bare name and adds
        // its own prefixes.
        displayName = "T4B " + displayName;

        foreach (KeyValuePair<string, string> item in libraryPaths)
        {
            if (item.Key.Equals(displayName))
            {
                if (!item.Value.Equals(libraryPath))
                {
                    // Removing a KeyValuePair matches both key and value. The dictionary changes
                    // while it is being enumerated, so the return that follows keeps the loop from
                    // advancing over the changed collection.
                    libraryPaths.Remove(item);
                    libraryPaths.Add(displayName, libraryPath);
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
                return;
            }
        }

        libraryPaths.Add(displayName, libraryPath);
        application.ControlledApplication.SetLibraryPaths(libraryPaths);
    }

    public static void RemoveLibraryPath(
        UIControlledApplication application,
        string displayName,
        string libraryPath
    ) { }

    /// <summary>
    /// Removes the bare displayName and its "T4B " and "T4R " keys, and writes back to Revit only
    /// if at least one was present. Any exception is swallowed, leaving the paths unchanged.
    /// </summary>
    public static void RemoveFromLibraryPath(
        UIControlledApplication application,
        string displayName
    )
    {
        try
        {
            IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
            string key = "T4B " + displayName;
            bool removed = false;
            if (libraryPaths.ContainsKey(displayName))
            {
                libraryPaths.Remove(displayName);
                removed = true;
            }
            if (libraryPaths.ContainsKey(key))
            {
                libraryPaths.Remove(key);
                removed = true;
            }
            key = "T4R " + displayName;
            if (libraryPaths.ContainsKey(key))
            {
                libraryPaths.Remove(key);
                removed = true;
            }
            if (removed)
            {
                application.ControlledApplication.SetLibraryPaths(libraryPaths);
            }
        }
        catch { }
    }
}
