/*
 * Exercises the view model that holds one TreeNodeInfoVM per framing tree node. It fills each
 * node's caption, tree image, preview image name and visibility from the frame host, the
 * structural material and the configuration type. Factory methods build the log, nailer, siding,
 * batten and floor layouts. SetTo copies the nodes to another view model or pushes them onto the
 * live tab list, and GetPreviewImage and SetTabNames derive preview names and tab captions.
 * Several tests set process-wide GLOBAL_STATE and GLOBAL_SETTINGS flags that change what is built,
 * so Dispose puts them back.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TalveFen.Revit.FramingExtensions4D.Config;
using TalveFen.Revit.FramingExtensions4D.Forms;
using TalveFen.Revit.FramingExtensions4D.Forms.RP;
using TalveFen.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace TalveFen.Tests.FramingExtensions
{
    public class TreeNodesInfoVMTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes the test class after each test. Resetting the frame host, the concrete
        /// flag and the open-all-tree flag here keeps one test's globals from leaking into the
        /// next. A test that sets another global must reset it here too.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FrameHost = FrameHostType.WallFrame;
            GLOBAL_STATE.ConcreteTool = false;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// Collects every public property typed TreeNodeInfoVM by reflection, so a node added to
        /// the view model is covered by the checks below without being listed by hand.
        /// </summary>
        private static TreeNodeInfoVM[] Nodes(TreeNodesInfoVM info) =>
            typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)).Select(p => (TreeNodeInfoVM)p.GetValue(info)).ToArray();

        [Fact]
        public void WallLayoutTakesItsCaptionsFromTheTableAndSteelTakesBridging()
        {
            // The one-argument build gives the nogging node a "Nogging" preview and a "Noging.png"
            // image; passing Steel switches both the preview and the image to bridging.
            var wood = new TreeNodesInfoVM(FrameHostType.WallFrame);
            var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);

            Assert.Equal("Wall Framing", wood.WallFraming.DisplayName);
            Assert.Equal("Continuous Nogging", wood.Nogging2.DisplayName);
            // For a wall frame, no node lacks a caption and every node is visible.
            Assert.DoesNotContain(Nodes(wood), n => string.IsNullOrEmpty(n.DisplayName));
            Assert.All(Nodes(wood), n => Assert.True(n.IsVisible));
            Assert.EndsWith("Tree\\Noging.png", wood.Nogging.ResourceImage);
            Assert.Equal(("Nogging", "Bridging"), (wood.Nogging.PreviewResourceImage, wood.Nogging2.PreviewResourceImage));
            Assert.EndsWith("Tree\\Bridging.png", steel.Nogging.ResourceImage);
            Assert.Equal("Bridging", steel.Nogging.PreviewResourceImage);
        }

        [Fact]
        public void FloorAndRoofLayoutsUseTheirFoldersPreviewsAndCaptions()
        {
            // GLOBAL_STATE.FrameHost is set to match each host before it is built, as well as
            // being passed in; Dispose restores the wall frame.
            GLOBAL_STATE.FrameHost = FrameHostType.FloorFrame;
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            GLOBAL_STATE.FrameHost = FrameHostType.RoofFrame;
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);

            // Ct stays Wood although Steel was passed, so the material argument does not set the
            // configuration type.
            Assert.Equal((FrameHostType.FloorFrame, ConfigurationType.Wood), (floor.Ft, floor.Ct));
            Assert.Equal("Floor Framing", floor.WallFraming.DisplayName);
            Assert.Equal(("FloorOpeningFrame", "FloorWallFrame", "Bridging"), (floor.WallFraming.PreviewResourceImage, floor.CommonSettings.PreviewResourceImage, floor.Nogging.PreviewResourceImage));
            // Floor and roof images come from their own subfolder under Tree:
            // "Tree\\FloorFrame\\Noging.png" here against the wall's "Tree\\Noging.png".
            Assert.EndsWith("Tree\\FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
            Assert.EndsWith("Tree\\FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);
            // The node properties keep their wall names and only the captions change, so Ridge
            // reads "Ridge Beam" and DetailsOnStud reads "Details on Beams".
            Assert.Equal(("Ridge Beam", "Details on Beams"), (floor.Ridge.DisplayName, floor.DetailsOnStud.DisplayName));
            // On a floor, window framing stays visible while door framing and the L and V
            // connections are hidden.
            Assert.Equal(new[] { true, false, false, false }, new[] { floor.WindowFraming, floor.DoorFraming, floor.LConnection, floor.VConnection }.Select(n => n.IsVisible));
            Assert.Equal("Rafters and Plates", roof.WallFraming.DisplayName);
            Assert.Equal(("RoofOpeningFrame", "RoofNogging"), (roof.WallFraming.PreviewResourceImage, roof.Nogging.PreviewResourceImage));
            Assert.EndsWith("Tree\\RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
        }

        [Fact]
        public void LogAndNailerLayoutsShowTheirNodes()
        {
            // GetLogInfo reports WallFrame in Ft even when it is asked for a floor frame, and sets
            // Ct to WoodLog.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.FloorFrame);
            Assert.Equal((ConfigurationType.WoodLog, FrameHostType.WallFrame, "Wood Log"), (log.Ct, log.Ft, log.Nogging.DisplayName));
            Assert.Equal(("LogWallFraming_Bottom_Plate_Cut", "LogOpeningFrame"), (log.DoorFraming.PreviewResourceImage, log.VConnection.PreviewResourceImage));
            Assert.Equal(new[] { false, false, true, true }, new[] { log.Brace, log.CutOpenings, log.VConnection, log.HorAdditionalElements }.Select(n => n.IsVisible));

            // ConcreteTool is switched on before the nailer layout is built, and the visibility
            // pattern checked below is the one built with that flag set.
            GLOBAL_STATE.ConcreteTool = true;
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Batting);
            Assert.Equal((ConfigurationType.Batting, "NailerWallFrame"), (nailer.Ct, nailer.CommonSettings.PreviewResourceImage));
            Assert.Equal(new[] { false, true, true, false }, new[] { nailer.Nogging, nailer.Nogging2, nailer.TConnection, nailer.Brace }.Select(n => n.IsVisible));
            // With OPEN_ALL_TREE on, the nogging node of this Wood nailer is visible.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);
        }

        [Fact]
        public void SidingLayoutsDifferBetweenWallAndFloor()
        {
            // For a wall, siding reuses the nogging nodes with horizontal and vertical siding
            // captions.
            var wall = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal((ConfigurationType.Siding, "Horizontal Siding", "Vertical Siding"), (wall.Ct, wall.Nogging.DisplayName, wall.VerticalNogging.DisplayName));
            Assert.Equal(("VerticalSidingOpeningFrame", "NoggingNotAlternating"), (wall.VerticalNogging.PreviewResourceImage, wall.Nogging2.PreviewResourceImage));
            Assert.Equal(new[] { true, true, true, false }, new[] { wall.CutOpenings, wall.LConnection, wall.Brace, wall.DetailsOnStud }.Select(n => n.IsVisible));

            GLOBAL_STATE.ConcreteTool = true;
            // A roof frame host, built with ConcreteTool set, gives the flooring layout: flooring
            // captions, a "FlooringWallFrame" preview, and, of the five nodes checked, only the F
            // connection visible.
            var floor = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
            Assert.Equal(("Flooring", "Transverse Flooring", "Longitudinal Flooring"), (floor.Nogging2.DisplayName, floor.Nogging.DisplayName, floor.VerticalNogging.DisplayName));
            Assert.Equal("FlooringWallFrame", floor.CommonSettings.PreviewResourceImage);
            Assert.Equal(new[] { false, false, false, false, true }, new[] { floor.DoorFraming, floor.LConnection, floor.Ridge, floor.Nogging, floor.FConnection }.Select(n => n.IsVisible));

            // Vertical siding uses its own preview prefix, so door framing shows
            // "VerticalSidingWallFraming_Bottom_Plate_Cut".
            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal((ConfigurationType.VerticalSiding, "VerticalSidingWallFraming_Bottom_Plate_Cut", "VerticalSidingOpeningFrame"),
                (vertical.Ct, vertical.DoorFraming.PreviewResourceImage, vertical.TConnection.PreviewResourceImage));
        }

        [Fact]
        public void BattenLayoutsNameTheirNailers()
        {
            var wall = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal((ConfigurationType.Batting, "Horizontal Nailer", "Horizontal Nailer 2", "Vertical Nogging"),
                (wall.Ct, wall.Nogging.DisplayName, wall.Nogging2.DisplayName, wall.VerticalNogging.DisplayName));
            Assert.Equal(("HorizontalNailerWallFrame", "BattenOpeningFrame"), (wall.CommonSettings.PreviewResourceImage, wall.LConnection.PreviewResourceImage));

            // The floor batten layout keeps the "Horizontal Nailer" caption but switches the
            // previews to batten names and hides Nogging2 and the L connection.
            var floor = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            Assert.Equal(("Horizontal Nailer", "BattenWallFrame", "BattenFreeEnd"), (floor.Nogging.DisplayName, floor.CommonSettings.PreviewResourceImage, floor.LConnection.PreviewResourceImage));
            Assert.Equal(new[] { false, true, false }, new[] { floor.Nogging2, floor.VerticalNogging, floor.LConnection }.Select(n => n.IsVisible));
        }

        [Fact]
        public void SetToSharesTheNodesAndPushesThemOntoTheLiveTree()
        {
            var floor = TreeNodesInfoVM.GetFloorInfo();
            // SetTo with a view model shares the node instances rather than copying them, as
            // Assert.Same shows, and carries over Ft; a null target passes without an exception.
            var target = new TreeNodesInfoVM();
            floor.SetTo(target);
            floor.SetTo((TreeNodesInfoVM)null);
            Assert.Equal(FrameHostType.FloorFrame, target.Ft);
            Assert.Same(floor.DetailsOnStud, target.DetailsOnStud);

            // Tabs are matched by TAG. "DoorFraming" is a node name, "Bridging2" resolves to
            // Nogging2's caption, and "VerHoleElements" resolves to "Service Holes in Beams".
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "DoorFraming" },
                new NameIRuleParameterProviderExtended { TAG = "Bridging2" },
                new NameIRuleParameterProviderExtended { TAG = "VerHoleElements" },
            };
            // With OPEN_ALL_TREE on, the door framing tab is shown. After the flag is switched
            // off, the second SetTo hides it again, so visibility is set anew on each push.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            floor.SetTo(tabs);
            Assert.True(tabs[0].IsVisible);
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
            floor.SetTo(tabs);

            // Each tab takes the node's caption, its tree image name and its visibility.
            Assert.Equal(("Door Framing", floor.DoorFraming.ResourceImage, false), (tabs[0].Name, tabs[0].ImageResourceName, tabs[0].IsVisible));
            Assert.Equal(floor.Nogging2.DisplayName, tabs[1].Name);
            Assert.Equal("Service Holes in Beams", tabs[2].Name);
        }

        [Fact]
        public void PreviewImageJoinsTheConfigurationPrefixWithTheStudsName()
        {
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            var floor = TreeNodesInfoVM.GetFloorInfo();
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);

            // GetPreviewImage joins a configuration prefix, an opening name and a stud suffix: the
            // log prefix, "WindowFraming" and HeaderStud give "LogWindowFraming_Header".
            // "OpeningFraming" with top cripple studs also maps to the WindowFraming name, and
            // VerticalStud returns the node's own preview image.
            Assert.Equal("LogWindowFraming_Header", log.GetPreviewImage("WindowFraming", StudType.HeaderStud));
            Assert.Equal("LogWindowFraming_Top_Cripple_Studs", log.GetPreviewImage("OpeningFraming", StudType.TopCrippleStud));
            Assert.Equal(log.WindowFraming.PreviewResourceImage, log.GetPreviewImage("WindowFraming", StudType.VerticalStud));
            // The batten prefix is the caption "Horizontal Nailer", space included, and a door
            // framing sill still yields "WindowFraming_Sill".
            Assert.Equal("Horizontal NailerWindowFraming_Sill", batten.GetPreviewImage("DoorFraming", StudType.SillStud));
            Assert.Equal(batten.DoorFraming.PreviewResourceImage, batten.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
            // For bottom studs the name picks the suffix: "Bottom_Plate_Cut" keeps the cut suffix,
            // while "Other" gets the plain "_Bottom_Plate".
            Assert.Equal("FloorWallFraming_Bottom_Plate_Cut", floor.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
            Assert.Equal("FloorWallFraming_Bottom_Plate", floor.GetPreviewImage("Other", StudType.BottomStud));
            // In the plain wall layout names pass through unchanged, except that "Brace" with
            // INVALID maps to "OpeningFrame"; a floor frame adds the "Floor" prefix.
            Assert.Equal("NoggingNotAlternating", wall.GetPreviewImage("NoggingNotAlternating", StudType.NoggingStud));
            Assert.Equal("OpeningFrame", wall.GetPreviewImage("Brace", StudType.INVALID));
            Assert.Equal("WindowFraming", wall.GetPreviewImage("WindowFraming", StudType.INVALID));
            Assert.Equal("FloorWindowFraming", new TreeNodesInfoVM(FrameHostType.FloorFrame).GetPreviewImage("WindowFraming", StudType.INVALID));
        }

        [Fact]
        public void TabNamesComeFromStudTypesWithNoggingSuffixesAndNestedTabs()
        {
            // The providers cover each naming path. A nogging's Index 3 becomes the numeral "IV".
            // A block's Index 1 becomes "Block 2" through its GroupName. The two custom tags keep
            // their own DisplayName, and the opening's rule parameters hold nested providers.
            var top = new RuleParameterExtendedProvider { TAG = "Top", GroupName = "Group", StudsType = StudType.TopStud };
            var nogging = new NoggingInfoVM { TAG = "N", StudsType = StudType.NoggingStud, Index = 3 };
            var block = new NoggingBlockVm { TAG = "B", GroupName = "Block", Index = 1 };
            var custom = new RuleParameterExtendedProvider { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.TopStud };
            var king = new RuleParameterExtendedProvider { TAG = "K", StudsType = StudType.KingStud };
            var sill = new RuleParameterExtendedProvider { TAG = "CustomHeaderSill", DisplayName = "Own", StudsType = StudType.SillStud };
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "Opening", StudsType = StudType.HeaderStud };
            // The integer rule value sits beside a provider collection; the nested providers are
            // named, and the null entry among them passes without error.
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = 4 });
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { king, sill, null } });
            var details = new RuleParameterExtendedProvider { TAG = "D", DisplayName = "Details", StudsType = StudType.TopStud };
            // The null tab at the head of the list is passed over without error.
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                null,
                new NameIRuleParameterProviderExtended { TAG = "WallFraming", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { top, nogging, block, custom, opening } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { details } },
            };

            // SetTabNames rewrites DisplayName in place on the providers, including those nested
            // inside the opening.
            new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal(new[] { "Top Plate", "Nogging IV", "Block 2", "Mine", "Opening" }, new[] { top, nogging, block, custom, opening }.Select(p => p.DisplayName));
            // The nested king stud gets "King Studs" from its stud type, while the nested
            // CustomHeaderSill provider keeps "Own".
            Assert.Equal(new[] { "King Studs", "Own", "Details" }, new[] { king, sill, details }.Select(p => p.DisplayName));
        }
    }
}
