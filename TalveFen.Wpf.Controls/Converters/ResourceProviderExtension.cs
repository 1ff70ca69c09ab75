/*
 * Markup extension returning the shared resource stored under ResourceKey, which can be set
 * through the constructor or as a property.
 */
using System;
using System.Windows.Markup;

namespace TalveFen.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension()
        {
        }

        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing or empty key fails when the XAML is loaded instead of producing a null
            // resource.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException(nameof(ResourceKey));
            }

            return SharedResources.GetResource(ResourceKey);
        }
    }
}
