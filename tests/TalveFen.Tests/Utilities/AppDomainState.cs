/*
 * Base class for tests that touch ApplicationData. The constructor clears the listed AppDomain
 * keys and points the product key at a unique folder name. Dispose clears the keys again and
 * deletes that folder under the user's application data.
 */
using System;
using System.IO;

namespace TalveFen.Tests.Utilities
{
    /// <summary>
    /// Gives each test a product folder of its own under application data, and clears the
    /// process-wide keys that the tests set.
    /// </summary>
    public abstract class AppDomainState : IDisposable
    {
        /// <summary>
        /// Every AppDomain key a test sets must be listed here, or its value survives into later
        /// tests.
        /// </summary>
        private static readonly string[] Keys =
        {
            "ApplicationData_ProductG79", "ApplicationData_SubProductG79", "ApplicationData_SubProductG79CLT",
            "ApplicationData_SubProductG79_HACK", "ApplicationData_SubProductG79StaticFolder",
            "SmartDockDesiredLanguage", "PelreLiaRevitBidExtentionsG79.ActiveFunction",
        };

        /// <summary>
        /// A new GUID per instance, and xUnit creates an instance per test, so no two tests share a
        /// product folder.
        /// </summary>
        protected readonly string Product = "TalveFenTests_" + Guid.NewGuid().ToString("N");

        protected AppDomainState()
        {
            ClearKeys();
            AppDomain.CurrentDomain.SetData("ApplicationData_ProductG79", Product);
        }

        protected string ProductFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Product);

        public void Dispose()
        {
            ClearKeys();
            if (Directory.Exists(ProductFolder))
            {
                Directory.Delete(ProductFolder, true);
            }
        }

        private static void ClearKeys()
        {
            foreach (string key in Keys)
            {
                AppDomain.CurrentDomain.SetData(key, null);
            }
        }
    }
}
