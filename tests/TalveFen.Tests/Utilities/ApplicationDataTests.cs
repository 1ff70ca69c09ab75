/*
 * Tests the static ApplicationData helpers, imported with using static, against the per-test
 * product folder that AppDomainState sets up. They cover how file paths are built from the
 * product, sub-product and override keys, and what happens when a file already exists. They also
 * cover XML saving and loading with and without error swallowing, date-preserving saves, write
 * permission probing, renaming and copying files, and how library paths are registered on the
 * controlled application. Settings is the plain class serialized throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using TalveFen.Utilities.AppDomainUtils;
using Xunit;
using static TalveFen.Utilities.AppDomainUtils.ApplicationData;

namespace TalveFen.Tests.Utilities
{
    /// <summary>
    /// A public type with public settable properties, so the XML serializer can write and read it.
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class ApplicationDataTests : AppDomainState
    {
        /// <summary>
        /// With no sub-product key set, files land in a "Tools" folder under the product folder.
        /// </summary>
        private string Tools => Path.Combine(ProductFolder, "Tools");

        [Fact]
        public void FileNameLiesUnderProductAndSubProductAndCreatesSubfolders()
        {
            // A relative name with a subfolder makes GetFileName create that subfolder, here
            // Tools\logs, before the file exists.
            string path = GetFileName("logs\\run.xml", FileExistsAction.None);

            Assert.Equal(Path.Combine(Tools, "logs", "run.xml"), Path.GetFullPath(path));
            Assert.True(Directory.Exists(Path.Combine(Tools, "logs")));
        }

        [Fact]
        public void HackKeyWinsOverSubProductAndStaticFolder()
        {
            // With both a sub-product and a static folder set, the static folder decides the path;
            // setting the _HACK key then takes precedence over both.
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductG79", "CLT");
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductG79StaticFolder", "Static");
            Assert.Equal(Path.Combine(ProductFolder, "Static", "a.xml"), Path.GetFullPath(GetFileName("a.xml", false)));

            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductG79_HACK", "Hack");
            Assert.Equal(Path.Combine(ProductFolder, "Hack", "a.xml"), Path.GetFullPath(GetFileName("a.xml", false)));
            Assert.Equal(Path.Combine(ProductFolder, "Hack"), GetApplicationDataAndToolFolder());
            // Passing a folder name sets the keys aside and uses that name under the product
            // folder.
            Assert.Equal(Path.Combine(ProductFolder, "Other"), GetApplicationDataAndToolFolder("Other"));
        }

        [Fact]
        public void ExistingFileIsKeptDeletedOrIndexed()
        {
            string path = GetFileName("log.txt", FileExistsAction.None);
            File.WriteAllText(path, "x");

            // None returns the same path and leaves the file in place. AddIndex inserts a number
            // before the extension, so "log.txt" becomes "log1.txt". DeleteOrAddIndex and Delete
            // each remove the existing file.
            Assert.Equal(path, GetFileName("log.txt", FileExistsAction.None));
            Assert.True(File.Exists(path));
            Assert.Equal(Path.Combine(Tools, "log1.txt"), Path.GetFullPath(GetFileName("log.txt", FileExistsAction.AddIndex)));
            // GetFullPath applies the same indexing rule to an explicit folder.
            Assert.Equal(Path.Combine(Tools, "log1.txt"), Path.GetFullPath(GetFullPath(Tools, "log.txt", FileExistsAction.AddIndex)));
            GetFileName("log.txt", FileExistsAction.DeleteOrAddIndex);
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "x");
            GetFileName("log.txt", FileExistsAction.Delete);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void XmlIsSavedAndLoadedByNameAndByFolders()
        {
            SerializeXml(new Settings { Name = "wall", Count = 3 }, "settings.xml");
            var loaded = (Settings)DeserializeXml(typeof(Settings), "settings.xml");
            Assert.Equal("wall", loaded.Name);
            Assert.Equal(3, loaded.Count);
            // A missing file gives null rather than an exception.
            Assert.Null(DeserializeXml(typeof(Settings), "missing.xml"));

            // The extra arguments name the product and a subfolder, and GetFilePath with the same
            // arguments finds the written file.
            SerializeXml(new Settings { Name = "roof" }, "s.xml", Product, "Other");
            Assert.Equal("roof", ((Settings)DeserializeXml(typeof(Settings), "s.xml", Product, "Other")).Name);
            Assert.True(File.Exists(GetFilePath("s.xml", Product, "Other")));
        }

        [Fact]
        public void BrokenXmlThrowsUnlessTheSwallowingOverloadReadsIt()
        {
            // The text stops in the middle of an element, so parsing it fails.
            File.WriteAllText(GetFileName("broken.xml", false), "<Settings><Name>");

            Assert.ThrowsAny<Exception>(() => DeserializeXml(typeof(Settings), "broken.xml"));
            // The true flag swallows the failure and returns null; reading a Settings file as
            // List<int> gives null the same way.
            Assert.Null(DeserializeXml(typeof(Settings), "broken.xml", true));
            SerializeXml(new Settings(), "ok.xml");
            Assert.Null(DeserializeXmlFromPath(typeof(List<int>), GetFilePath("ok.xml"), true));
        }

        [Fact]
        public void SavingWithPreservedDatesKeepsTheLastWriteTime()
        {
            string path = GetFileName("dated.xml", false);
            SerializeXmlWithPath(new Settings { Name = "old" }, path);
            var written = new DateTime(2020, 5, 1, 12, 0, 0);
            // The write time is set back after the first save. The date-preserving save must leave
            // that time unchanged and leave no ".tmp" file beside the target.
            File.SetLastWriteTime(path, written);

            SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

            Assert.Equal("new", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
            Assert.Equal(written, File.GetLastWriteTime(path));
            Assert.False(File.Exists(path + ".tmp"));

            // Tuple has no parameterless constructor, so the XML serializer throws
            // InvalidOperationException, and the file keeps its earlier contents.
            Assert.ThrowsAny<InvalidOperationException>(() => SerializeXmlWithPreservedDates(Tuple.Create(1), path));
            Assert.Equal("new", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
        }

        [Fact]
        public void WritePermissionIsProbedInAnExistingFolder()
        {
            Directory.CreateDirectory(Tools);
            // The probe also succeeds for a folder that does not exist yet, and it leaves no probe
            // file behind in Tools.
            Assert.True(CheckWritePermissionsInApplicationDataFolder(Tools));
            Assert.True(CheckWritePermissionsInApplicationDataFolder(Path.Combine(Tools, "missing")));
            Assert.Empty(Directory.GetFiles(Tools));
        }

        [Fact]
        public void FilesAreRenamedAndCopied()
        {
            File.WriteAllText(GetFileName("old.txt", false), "content");
            RenameFile("old.txt", "new.txt");
            Assert.False(File.Exists(GetFilePath("old.txt")));
            Assert.Equal("content", File.ReadAllText(GetFilePath("new.txt")));

            string copy = CopyFile2IsolatedStorage(GetFilePath("new.txt"), "copy.txt");
            Assert.Equal("content", File.ReadAllText(copy));
            // Copying a file that does not exist returns an empty string instead of throwing.
            Assert.Equal(string.Empty, CopyFile2IsolatedStorage(GetFilePath("absent.txt"), "copy2.txt"));
        }

        [Fact]
        public void LibraryPathIsSetUnderThePrefixedNameAndOldEntriesGo()
        {
            var application = new UIControlledApplication();
            // Starts with a bare "Framing" entry, a "T4R Framing" entry and an unrelated entry.
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                ["Framing"] = "bare", ["T4R Framing"] = "old", ["Other"] = "kept",
            });

            // Setting twice leaves one entry under "T4B Framing", holding the second path. The
            // bare and "T4R" entries are removed and "Other" is kept, so two paths remain.
            SetLibraryPaths(application, "Framing", "C:\\lib");
            SetLibraryPaths(application, "Framing", "D:\\lib");

            var paths = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal(2, paths.Count);
            Assert.Equal("D:\\lib", paths["T4B Framing"]);
            Assert.Equal("kept", paths["Other"]);
        }
    }
}
