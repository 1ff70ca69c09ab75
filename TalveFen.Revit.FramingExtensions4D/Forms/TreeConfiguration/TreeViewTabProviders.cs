using TalveFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TalveFen.Wpf.Extensions.Base;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;
using TalveFen.Wpf.Extensions.ObservableCollections;

namespace TalveFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab that a node of the configuration tree opens.
    /// </summary>
    public interface ITreeViewTabProvider
    {
    }
}

namespace TalveFen.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of the configuration tree: its tag, captions, inner image and the data it edits.
    /// </summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider
    {
        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string GroupBoxDisplayName { get; set; }

        public string TabInnerImage { get; set; }

        public bool TabOutterImageVisible { get; set; }

        public object Data { get; set; }
    }

    /// <summary>
    /// A tab whose header adds a tab after it and removes it. Each command calls its weak action
    /// with this tab, and is enabled while its check, where given, allows.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        public TreeViewTabProviderWithAddRemove(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab = null,
            WeakFunc<bool> canRemoveTab = null)
        {
            AddTabCommand = new RelayCommand(_ => addTabAction.Execute(this), _ => addTabAction != null && (canAddTab == null || canAddTab.Execute()));
            RemoveTabCommand = new RelayCommand(_ => removeTabAction.Execute(this), _ => removeTabAction != null && (canRemoveTab == null || canRemoveTab.Execute()));
        }

        public RelayCommand AddTabCommand { get; }

        public RelayCommand RemoveTabCommand { get; }
    }

    /// <summary>
    /// A node of the configuration tree with its name, tag and the tabs it opens.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Name = name;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string Name { get; }

        public string TAG { get; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public object VisibilitySettings { get; set; }

        public string ImageResourceName { get; set; }

        public object Data { get; set; }
    }
}
