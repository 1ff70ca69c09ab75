using System;
using System.Windows;

namespace TalveFen.Wpf.Controls
{
    /// <summary>
    /// The resources the suite's controls share: those of SharedResources.xaml.
    /// </summary>
    public static class SharedResources
    {
        private static readonly Lazy<ResourceDictionary> Resources = new Lazy<ResourceDictionary>(() =>
            new ResourceDictionary { Source = new Uri("pack://application:,,,/TalveFen.Wpf.Controls;component/SharedResources.xaml") });

        /// <summary>
        /// The resource under the key, or null when there is none.
        /// </summary>
        public static object GetResource(string key) => Resources.Value[key];
    }
}
