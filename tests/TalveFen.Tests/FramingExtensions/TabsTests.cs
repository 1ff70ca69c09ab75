/*
 * Checks the tab view models of the part configuration and smart-details forms. Each tab, built by
 * its own constructor or by a fluent builder, reports a tag, a caption looked up from its caption
 * key and image paths under a shared resource prefix. Point tabs and add/remove tabs are driven
 * through their commands, which call back the weak delegates handed in at construction. The last
 * test clones a trimming config through XML and checks that inverting the copy's layer flags
 * leaves the source untouched.
 */
using System.Collections.Generic;
using System.Linq;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Forms;
using TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using TalveFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace TalveFen.Tests.FramingExtensions
{
    public class TabsTests
    {
        /// <summary>
        /// WPF pack URI prefix that the tab images are expected to share. The expected paths below
        /// append a subfolder and a file name to it, so the prefix and its backslash separators
        /// must match the tabs' own path building exactly.
        /// </summary>
        private const string Images = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\";

        [Fact]
        public void TabsTakeTheirTagCaptionAndImages()
        {
            // The tabs are held as their shared base type so that one Select can read TAG and
            // DisplayName across all five. The last tab gets a caption key the table does not
            // hold, and its expected caption "Interior" is the second argument.
            var tabs = new MouseMoveChangeImageTabBase[]
            {
                new CncNailingTab(), new FreeEndEndTabProvider(), new LOuterCornerOuterTabProvider(), new SheatingLayoutOuterTabProvider(),
                new InteriorSheatingNailingTab("globalCaptionMissing", "Interior", "globalCaptionInnerSheating", ""),
            };

            // Two different provider types report the same "PartConnectionSettingsTab" tag, so the
            // tag alone does not tell these tabs apart.
            Assert.Equal(new[] { "CncNailingTab", "PartConnectionSettingsTab", "PartConnectionSettingsTab", "SheathingLayoutTab", "InteriorSheatingNailingTab" }, tabs.Select(t => t.TAG));
            Assert.Equal(new[] { "Sheathing CNC Nailing", "Free End Connection Sheathing", "Outer Corner Outer Sheathing", "Outer Sheathing", "Interior" }, tabs.Select(t => t.DisplayName));
            Assert.Equal("Inner Sheathing", tabs[4].GroupBoxDisplayName);
            Assert.Equal(Images + "CNC\\CNC_Nailing_Tab1_2D.png", tabs[0].TabInnerImage);
            Assert.Equal(Images + "SheathingLayout\\Sheathing_LayoutTree_Tab2_3D.png", tabs[3].TabMouseMoveImage);
            // A caption key that is found gives the caption: the key resolves to "Sheathing
            // Trimming", and neither "x" nor "Group" becomes the display name.
            Assert.Equal("Sheathing Trimming", new SheathingNestingConfigTab("globalCaptionSheetingTrimming", "", "x", "Group").DisplayName);
        }

        [Fact]
        public void PointTabsCallBackWithThemselvesWhileAllowed()
        {
            var added = new List<TreeViewTabProviderWithAddRemove>();
            // The lambda below captures this local, so flipping it changes what
            // AddTabCommand.CanExecute reports without rebuilding the tab.
            bool canAdd = false;
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add), null,
                new WeakFunc<bool>(() => canAdd), null);

            Assert.Equal("PointEndFacesTab", tab.TAG);
            Assert.EndsWith("SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", tab.TabInnerImage);
            // With canAdd false, both commands are disabled; no remove delegate was given, and
            // RemoveTabCommand is disabled here as well.
            Assert.False(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));
            canAdd = true;
            Assert.True(tab.AddTabCommand.CanExecute(null));
            // Executing passes the tab itself to the add delegate, so the list ends up holding
            // exactly that one instance.
            tab.AddTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, added);
            // The sibling tab accepts null for all four delegates at construction.
            Assert.Equal("PointSideFacesTab", new PointSideFacesTab(null, null, null, null).TAG);
        }

        [Fact]
        public void BuildersBuildTabsWithTheirValues()
        {
            var data = new object();
            // Each Set call returns the builder, so the chain ends in Build. The inner image joins
            // base path, base name and "_2D.png": "Path\\" and "Name" give "Path\\Name_2D.png".
            MembraneNailingConfigTab built = new TreeConfigTabBuilder<MembraneNailingConfigTab>()
                .SetTagName("Tag").SetDisplayName("Caption").SetBaseImageName("Name").SetBaseImagePath("Path\\")
                .SetTabOutterImageVisible(true).SetGroupBoxDisplayName("Group").SetDataContext(data).Build();

            Assert.Equal(("Tag", "Caption", "Path\\Name_2D.png", true, "Group"), (built.TAG, built.DisplayName, built.TabInnerImage, built.TabOutterImageVisible, built.GroupBoxDisplayName));
            // The data context is handed through by reference, not copied.
            Assert.Same(data, built.Data);

            var removed = new List<TreeViewTabProviderWithAddRemove>();
            // No image settings are given to this builder, yet the inner image ends with a CNC
            // siding nailing path, the outer image stays hidden and the group box caption is null.
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("T").SetDisplayName("D").SetDataContext(data)
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add)).Build();
            Assert.Equal(("T", "D", false, null), (tab.TAG, tab.DisplayName, tab.TabOutterImageVisible, tab.GroupBoxDisplayName));
            Assert.EndsWith("CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
            // No add delegate was set, so AddTabCommand is disabled, while the remove delegate
            // receives the tab itself.
            Assert.False(tab.AddTabCommand.CanExecute(null));
            tab.RemoveTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, removed);
        }

        [Fact]
        public void TrimmingItemClonesThroughXmlAndInvertsItsLayers()
        {
            // The nested collection initializer adds to the existing UtilizedLayers list, giving
            // [true, false].
            var item = new SheetingTrimmingConfig { Uid = "a", ValidForLayers = { UtilizedLayers = { true, false } } };

            // The copy must be a separate object graph for the last assertion to hold: inverting
            // the copy turns [true, false] into [false, true], while the original keeps [true,
            // false].
            var copy = (SheetingTrimmingConfig)item.CloneXML();
            copy.ValidForLayers.InverseUtilizedLayers();

            Assert.Equal("a", copy.Uid);
            Assert.Equal(new[] { false, true }, copy.ValidForLayers.UtilizedLayers);
            Assert.Equal(new[] { true, false }, item.ValidForLayers.UtilizedLayers);
        }
    }
}
