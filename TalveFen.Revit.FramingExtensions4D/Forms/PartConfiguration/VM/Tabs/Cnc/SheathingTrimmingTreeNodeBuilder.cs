/*
 * Builds the sheathing trimming tree node, whose tabs mirror the items of a
 * SheathingTrimmingConfiguration, and keeps the two in step when tabs are added or removed. The
 * fluent setters supply the window, visibility settings, image path, configuration and tab
 * builder; all of them are read by Provide or the handlers. Provide makes one tab per config item
 * through CreateTab, and each tab carries AddTab and RemoveTab as its callbacks. Those handlers
 * change both _config.ConfigItems and the tab list of the node the window currently shows, then
 * rebind the window's tab control. The item count is kept between one and ten.
 */
using TalveFen.CommonControls.UI.TreeConfiguration;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;
using Ac.Mui;
using TalveFen.Wpf.Extensions.ObservableCollections;
using System;
using System.Collections.Generic;
using System.Text;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingTrimmingTreeNodeBuilder
    {
        /// <summary>
        /// Read in AddTab and RemoveTab for its NodeData and its tab control tc.
        /// </summary>
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        /// <summary>
        /// One builder shared by every tab CreateTab makes; each call overwrites its fields before
        /// Build.
        /// </summary>
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        /// <summary>
        /// Static, so every instance of this class shares it and the last UsingVisibilitySettings
        /// call applies to all of them.
        /// </summary>
        private static AdvancedExportSettingsVisibility _visibilitySettings;

        /// <summary>
        /// Private; instances come from ForTreeConfigMainWindow.
        /// </summary>
        private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
        {
            _mainView = mainView;
        }


        public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
        {
            return new SheathingTrimmingTreeNodeBuilder(mainView);
        }

        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath)
        {
            _treeImagesBasePath = treeImagesBasePath;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
        {
            _config = configuration;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
        {
            _tabBuilder = tabBuilder;
            return this;
        }

        public TreeViewNodeProvider Provide()
        {
            // Starts with an empty tab collection and the key "SheetingTrimmingConfig"; tabs are
            // filled in below.
            var treeNode = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"), new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig");
            treeNode.VisibilitySettings = _visibilitySettings;
            // The base path is joined directly to the file name, so it has to end with a
            // separator.
            treeNode.ImageResourceName = _treeImagesBasePath+ "OpeningTrimmingTree.png";
            // The node's Data is the node itself.
            treeNode.Data = treeNode;
            // One tab per item, in list order; an empty list gives a node with no tabs, and a null
            // configuration throws here because Provide has no try block.
            foreach (SheetingTrimmingConfig sheatingConfig in _config.ConfigItems)
            {
                treeNode.TabsProvider.Add(CreateTab(sheatingConfig));
            }

            return treeNode;
        }

        /// <summary>
        /// Configures the shared builder again on every call, wiring this instance's AddTab and
        /// RemoveTab and using the item as the tab's Data.
        /// </summary>
        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
        {
            return _tabBuilder
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab))
                .SetTagName("SheetingTrimmingConfigTab")
                .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
                .SetTabInnerImage("pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SheathingTrimming_Tab_2D.png")
                .SetDataContext(configItem)
                .Build();
        }

        /// <summary>
        /// Adds a tab by copying the item behind the tab that raised the add, then selects the new
        /// tab.
        /// </summary>
        public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                // Caps the list at ten items: with 9 items a click adds a tenth, and the next
                // click returns at this check.
                if (_config.ConfigItems.Count == 10)
                {
                    return;
                }
                // Uses the node the window currently shows, not the node returned by Provide.
                var nodeProvider = _mainView.NodeData as TreeViewNodeProvider;
                if (nodeProvider == null)
                {
                    return;
                }
                // If Data is not a SheetingTrimmingConfig, or the copy cannot be cast back to one,
                // the method returns without change.
                var configItem =
                    (tabsProvider.Data as SheetingTrimmingConfig).CloneXML() as SheetingTrimmingConfig;
                if (configItem == null)
                {
                    return;
                }
                // Gives the copy a fresh Uid so it does not share the source item's identifier.
                configItem.Uid = Guid.NewGuid().ToString();
                configItem.ValidForLayers.InverseUtilizedLayers();
                // The item joins the configuration before its tab is made, so the list and the
                // tabs stay in the same order.
                _config.ConfigItems.Add( configItem);
                var sheatingConfigTab = CreateTab(configItem);

                nodeProvider.TabsProvider.Add(sheatingConfigTab);
                // Assigning ItemsSource again makes the tab control show the updated collection
                // before the new tab is selected.
                _mainView.tc.ItemsSource = nodeProvider.TabsProvider;
                _mainView.tc.SelectedItem = sheatingConfigTab;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the tab that raised the event and its config item, keeping at least one item.
        /// </summary>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                // With a single item left, the call does nothing, so the node never loses its last
                // tab.
                if (_config.ConfigItems.Count == 1)
                {
                    return;
                }
                var nodeProvider = _mainView.NodeData as TreeViewNodeProvider;
                if (nodeProvider == null)
                {
                    return;
                }
                // Removes the item by reference, taken from the tab's Data.
                _config.ConfigItems.Remove(tabsProvider.Data as SheetingTrimmingConfig);
                // The index is read before removal so that the selection can move to the previous
                // tab. Removing index 2 selects 1, and removing index 0 selects 0, the tab that
                // moved up. A tab not found gives -1, which leaves the control with no selection.
                var selectedIndex = nodeProvider.TabsProvider.IndexOf(tabsProvider);
                nodeProvider.TabsProvider.Remove(tabsProvider);

                _mainView.tc.ItemsSource = nodeProvider.TabsProvider;
                _mainView.tc.SelectedIndex = selectedIndex > 0 ? selectedIndex - 1 : selectedIndex;
            }
            catch
            {
            }
        }
    }
}
