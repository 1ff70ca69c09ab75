/*
 * Collects the settings for one add/remove tab through chained setters, then turns them into a
 * TreeViewTabProviderWithAddRemove in Build. Each setter stores one value and returns the same
 * instance, so calls chain and the builder can be reused. Build reads the fields as they stand, so
 * a value set for one tab carries into the next Build unless it is set again.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        private bool _tabOutterImageVisible;
        /// <summary>
        /// WPF pack URI into this assembly's resources, used as the inner image unless
        /// SetTabInnerImage replaces it.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        private string _groupBoxDisplayName;
        /// <summary>
        /// Handed to the provider's constructor in Build, together with _removeTabAction, rather
        /// than set through the initializer.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;
        

        /// <summary>
        /// Returns a fresh builder whose strings start null apart from the default inner image.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Creates a new provider on every call; the builder's fields are not reset, so later
        /// builds reuse any value not overwritten.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };

        }
    }
}
