using System.Resources;

namespace TalveFen.Utilities.Properties
{
    /// <summary>
    /// The strings of Resources.resx: the product and sub-product folder names under application
    /// data.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(Resources));

        internal static string ApplicationData_ProductG79 => ResourceManager.GetString(nameof(ApplicationData_ProductG79));

        internal static string ApplicationData_SubProductG79 => ResourceManager.GetString(nameof(ApplicationData_SubProductG79));
    }
}
