/*
 * Generic builder that creates any MouseMoveChangeImageTabBase subtype and assigns its tag,
 * captions, image settings and data. Setters store values and return the same builder. Build
 * creates the instance, applies every stored value, loads the images, and sets Data only when one
 * was supplied.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;
using System;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// T must also have a parameterless constructor, which Activator.CreateInstance&lt;T&gt; needs
    /// at run time; otherwise Build throws MissingMethodException.
    /// </summary>
    public class TreeConfigTabBuilder<T> where T : MouseMoveChangeImageTabBase
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Defaults to the CNC tab image folder and the CNC_Mark_Tab image name until
        /// SetBaseImagePath or SetBaseImageName is called.
        /// </summary>
        private string _baseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        private string _baseImageName = "CNC_Mark_Tab";
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private object _dataContext;

        public TreeConfigTabBuilder()
        {
        }

        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            _baseImagePath = baseImagePath;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            _baseImageName = baseImageName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            _tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }

        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            _groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        public T Build()
        {
            // Runs T's own constructor first, so the values below overwrite whatever it set. For
            // example, building MembraneNailingConfigTab without SetTagName leaves its TAG null.
            T provider = Activator.CreateInstance<T>();
            provider.TAG = _tagName;
            provider.DisplayName = _displayName;
            provider.BaseImagePath = _baseImagePath;
            provider.BaseImageName = _baseImageName;
            provider.TabOutterImageVisible = _tabOutterImageVisible;
            provider.GroupBoxDisplayName = _groupBoxDisplayName;
            // Called after the path and name are assigned, so the images come from the builder's
            // values.
            provider.SetDefaultImages();
            // When no data context was given, the provider keeps whatever Data its constructor
            // set.
            if (_dataContext != null)
            {
                provider.Data = _dataContext;
            }
            return provider;

        }
    }


}
