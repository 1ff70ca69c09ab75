/*
 * Builds the captions, images, visibility flags and preview-image names for the nodes of a framing
 * settings tree, then writes them onto the live tree tabs. Each node is a TreeNodeInfoVM held in a
 * field. The constructors and the static Get...Info factories style those nodes for a host type
 * (wall, floor, roof) and a configuration type (wood, log, siding, vertical siding, batten,
 * nailer). The factories build on one another: vertical siding and batten start from siding,
 * siding starts from log, and log and nailer start from a wood wall instance. One SetTo overload
 * hands a finished node set to another instance; the other matches tree tabs by their TAG string
 * and copies name, image and visibility into them. GetPreviewImage builds a preview name from Ct,
 * Ft, a tag and a stud type, and SetTabNames renames rule-parameter providers through GetTabName.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using Autodesk.Revit.DB.Structure;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalveFen.Wpf.Extensions.ObservableCollections;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Revit.FramingExtensions4D.Forms.RP;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

namespace TalveFen.Revit.FramingExtensions4D.Forms
    {
    /// <summary>
    /// This class raises no change notification. Replacing a node object after a view has read it
    /// is therefore not signalled. The code instead mutates the node objects, or pushes their
    /// values into tree tabs through the collection SetTo overload.
    /// </summary>
    public class TreeNodesInfoVM
        {
        /// <summary>
        /// Host type that GetPreviewImage reads to pick the Floor or Roof prefix for wood setups.
        /// It stays FloorFrame after the parameterless constructor. The (ft, mt) constructor sets
        /// it, but for non-wall hosts the template copy then overwrites it, so any host that isn't
        /// WallFrame or RoofFrame ends up as FloorFrame.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        public FrameHostType Ft   { get { return _ft; } set { _ft = value; } }



        /// <summary>
        /// Configuration type that selects the prefix in GetPreviewImage and is passed to
        /// GetTabName. Neither constructor assigns it for a wall host, so a plain wall instance
        /// keeps the enum's default value until a factory sets it. The floor and roof templates set
        /// Wood, and the (ft, mt) constructor copies that value for non-wall hosts.
        /// </summary>
        private Config.ConfigurationType ct;
        public Config.ConfigurationType Ct { get { return ct; } set { ct = value; } }


        /// <summary>
        /// Node for the common settings tab, found in the tree by the TAG "CommonSettings". Like
        /// every node field here, it starts with a wall image directly under Tree\\ and is then
        /// restyled by the constructors and factories.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),"pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png","CommonSettings","WallFrame");
        public TreeNodeInfoVM CommonSettings
            {
            get { return _commonSettings; }
            set { _commonSettings = value; }
            }


        /// <summary>
        /// The literal English caption given here is always replaced in the parameterless
        /// constructor. Every construction path runs that constructor, so this text is never what
        /// reaches a tab.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing","pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png","WallFraming","OpeningFrame");
        public TreeNodeInfoVM WallFraming
            {
            get { return _wallFraming; }
            set { _wallFraming = value; }
            }



        /// <summary>
        /// Shown by the floor and roof templates. GetPreviewImage falls back to this node's stored
        /// preview name when a window or opening tag has a stud type without its own image.
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming","WindowFraming");
        public TreeNodeInfoVM WindowFraming
            {
            get { return _windowFraming; }
            set { _windowFraming = value; }
            }



        /// <summary>
        /// Hidden by the floor and roof templates and by the non-wall siding setup. GetPreviewImage
        /// returns this node's stored preview name for door stud types without a dedicated image,
        /// such as bottom trimmer and bottom cripple studs.
        /// </summary>
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming","DoorFraming");
        public TreeNodeInfoVM DoorFraming
            {
            get { return _doorFraming; }
            set { _doorFraming = value; }
            }

        /// <summary>
        /// Its stored preview name is also what GetPreviewImage returns when its lookup throws.
        /// </summary>
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming","OpeningFrame");
        public TreeNodeInfoVM OpeningFraming
            {
            get { return _openingFraming; }
            set { _openingFraming = value; }
            }


        /// <summary>
        /// The L and T connection nodes start with literal English captions. The parameterless
        /// constructor replaces both with localized strings.
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection",    "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection","OpeningFrame");
        public TreeNodeInfoVM LConnection
            {
            get { return _lConnection; }
            set { _lConnection = value; }
            }

        /// <summary>
        /// Hidden by the floor and roof templates. Shown by log, nailer and wall siding setups,
        /// where the last assignment in each factory decides.
        /// </summary>
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection",    "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        public TreeNodeInfoVM TConnection
            {
            get { return _tConnection; }
            set { _tConnection = value; }
            }


        /// <summary>
        /// Initialized from the free-end caption key. The parameterless constructor then replaces
        /// the caption with the "globalCaptionFConnection" string.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        public TreeNodeInfoVM FConnection
            {
            get { return _fConnection; }
            set { _fConnection = value; }
            }


        /// <summary>
        /// Initialized and later reassigned from the same localization key, so its caption is the
        /// same either way.
        /// </summary>
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),    "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        public TreeNodeInfoVM VConnection
            {
            get { return _vConnection; }
            set { _vConnection = value; }
            }


        /// <summary>
        /// For siding, vertical siding and batten setups, visibility comes from IsRidgeVisible. The
        /// node is hidden there only when the concrete tool is active and OPEN_ALL_TREE is off.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),    "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        public TreeNodeInfoVM Ridge
            {
            get { return _ridge; }
            set { _ridge = value; }
            }


        /// <summary>
        /// The (ft, mt) constructor restyles this node for steel and for non-wall hosts. The
        /// collection SetTo writes it to both the "Nogging" and the "Bridging" tab.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        public TreeNodeInfoVM Nogging
            {
            get { return _nogging; }
            set { _nogging = value; }
            }


        /// <summary>
        /// The collection SetTo writes this node to both the "Nogging2" and the "Bridging2" tab.
        /// The (ft, mt) constructor sets its preview name to "Bridging" for every host and
        /// material.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        public TreeNodeInfoVM Nogging2
            {
            get { return _nogging2; }
            set { _nogging2 = value; }
            }


        /// <summary>
        /// Relabelled as vertical siding or longitudinal flooring by GetSidingInfo, and set back to
        /// the generic vertical nogging caption by GetBattenInfo. Most factories also swap its
        /// image.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        public TreeNodeInfoVM VerticalNogging
            {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
            }



        /// <summary>
        /// The floor and roof templates switch its caption to the "...Floor" variant of the
        /// horizontal service holes key. Siding and batten setups show the node, while log and
        /// nailer setups hide it.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        public TreeNodeInfoVM CutOpenings
            {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
            }


        /// <summary>
        /// Shown by every log, nailer, siding and batten setup. SetTabNames leaves the provider
        /// names inside this tab alone.
        /// </summary>
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        public TreeNodeInfoVM HorAdditionalElements
            {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
            }

        /// <summary>
        /// Its tree tab is looked up under the tag "VerHoleElements", which differs from the
        /// property name; SetTabNames also skips that tag. Log, nailer and siding setups hide this
        /// node.
        /// </summary>
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        public TreeNodeInfoVM VertHolesElements
            {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
            }

        /// <summary>
        /// Starts with the same image as VertHolesElements. The floor and roof templates give it
        /// DetailsOnHorizontal.png, the same image as DetailsOnHorElements.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnStud
            {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
            }


        /// <summary>
        /// Hidden by log, nailer and siding setups. SetTabNames skips the providers inside its tab.
        /// </summary>
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnHorElements
            {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
            }


        /// <summary>
        /// Its caption is reassigned from the same key in the floor and roof templates. Log,
        /// nailer, siding and batten setups show it.
        /// </summary>
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        public TreeNodeInfoVM VerAdditionalElements
            {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
            }

        /// <summary>
        /// Hidden by the log and nailer setups. For siding, vertical siding and batten setups,
        /// IsBraceVisible decides after all other assignments.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace
            {
            get { return _brace; }
            set { _brace = value; }
            }


      /// <summary>
      /// Builds a node set for a host and a material. The this() call runs the field initializers
      /// and the parameterless body first. For a floor or roof host, a fresh template is then built
      /// and its Ct, Ft and node objects are copied onto this instance, so the nodes edited below
      /// are the template's own objects.
      /// </summary>
      public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
            {                     
            // For a wall host this value stays. For any other host, the template copy just below
            // overwrites it with FloorFrame or RoofFrame.
            Ft = ft;
            if (ft!=FrameHostType.WallFrame)
                {
                // Only RoofFrame selects the roof template; every other non-wall host gets the
                // floor template.
                if (ft==FrameHostType.RoofFrame) GetRoofInfo().SetTo(this);
                else GetFloorInfo().SetTo(this);
                }

            // Steel switches both nogging images to Bridging.png. For non-wall hosts, the
            // host-folder block below then overwrites those images, so the steel image survives
            // only on wall hosts. The TAG and Nogging preview changes do stay for every host.
            if (mt == StructuralMaterialType.Steel)
                {
                _nogging.ResourceImage= "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                }
            // Runs for every material and host because it sits outside the steel check. For floor
            // and roof, it replaces the "Floor"/"Roof"-prefixed preview name that the template
            // gave Nogging2 with the plain "Bridging".
            _nogging2.PreviewResourceImage = "Bridging";

            if (ft!=FrameHostType.WallFrame)
                {
                // ft.ToString() gives the enum member name, which is used as the folder name. For
                // RoofFrame, Nogging gets ...\\Tree\\RoofFrame\\Noging.png, the same folder as
                // GetRoofInfo, and Nogging2 gets ContinuousNoging.png from that folder. A non-wall
                // host other than FloorFrame or RoofFrame uses its own member name here, while its
                // template used FloorFrame.
                var hostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
                }

            }

        /// <summary>
        /// Runs for every instance, including the templates the factories build. It reads
        /// GLOBAL_STATE rather than Ft, so captions follow the global host at construction time.
        /// </summary>
        public TreeNodesInfoVM()
            {
            // The caption is the global frame-host string followed by the localized word for
            // framing. When GLOBAL_STATE reports a roof, the roof-specific key replaces the whole
            // caption.
            _wallFraming.DisplayName = $"{GLOBAL_STATE.GetFrameHostString()} {FramingLocalizationUtils.GetString("globalCaptionFraming", "")}";
            if (GLOBAL_STATE.IsRoof()) _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            
            // Replaces the literal English captions from the field initializers with localized
            // text.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");

            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
            }


        /// <summary>
        /// Template for wood floor framing. Every node image comes from the Tree\\FloorFrame
        /// folder, captions switch to floor keys, and preview names get a "Floor" prefix. Each call
        /// builds a fresh instance, so the prefix is applied only once. The (ft, mt) constructor
        /// adopts this result through SetTo.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
            {
            TreeNodesInfoVM tInfo = new TreeNodesInfoVM();
            tInfo.Ft = FrameHostType.FloorFrame;
            tInfo.Ct = Config.ConfigurationType.Wood;

            // The images below all point into the FloorFrame folder. The (ft, mt) constructor
            // later rewrites the two nogging images to the same folder, so floor images survive
            // even for steel.
            tInfo.CommonSettings.ResourceImage ="pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";

            tInfo.WallFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            tInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            tInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            tInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            tInfo.LConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            tInfo.TConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            tInfo.FConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            tInfo.VConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            tInfo.Ridge.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            tInfo.Brace.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            tInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            tInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            tInfo.CutOpenings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            tInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            // DetailsOnStud shares DetailsOnHorizontal.png with DetailsOnHorElements.
            tInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            tInfo.VertHolesElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";




            // Set as a complete name rather than prefixed, because CommonSettings is not part of
            // the prefixing below.
            tInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // Floor-specific captions for the additional, detail and service-hole nodes.
            // GetRoofInfo reuses these same keys.
            tInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            tInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");

            tInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");


            // Window and ridge nodes are shown; the door node and the L, T and V connection nodes
            // are hidden. The free-end connection and the remaining nodes keep the visibility they
            // were constructed with.
            tInfo.WindowFraming.IsVisible = true;
            tInfo.DoorFraming.IsVisible = false;
            tInfo.Ridge.IsVisible = true;
            tInfo.LConnection.IsVisible = false;
            tInfo.TConnection.IsVisible = false;
            tInfo.VConnection.IsVisible = false;





            tInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prepended to each node's current preview name. For example, a stored name
            // "OpeningFrame" becomes "FloorOpeningFrame". CutOpenings, the additional-element
            // nodes and the detail nodes are not prefixed.
            string s = "Floor";

            tInfo.WallFraming.PreviewResourceImage = s + tInfo.WallFraming.PreviewResourceImage;

            tInfo.WindowFraming.PreviewResourceImage = s + tInfo.WindowFraming.PreviewResourceImage;

            tInfo.DoorFraming.PreviewResourceImage = s + tInfo.DoorFraming.PreviewResourceImage;

            tInfo.OpeningFraming.PreviewResourceImage = s + tInfo.OpeningFraming.PreviewResourceImage;

            tInfo.LConnection.PreviewResourceImage = s + tInfo.LConnection.PreviewResourceImage;

            tInfo.TConnection.PreviewResourceImage = s + tInfo.TConnection.PreviewResourceImage;

            tInfo.FConnection.PreviewResourceImage = s + tInfo.FConnection.PreviewResourceImage;

            tInfo.VConnection.PreviewResourceImage = s + tInfo.VConnection.PreviewResourceImage;

            tInfo.Ridge.PreviewResourceImage = s + tInfo.Ridge.PreviewResourceImage;

            tInfo.Nogging.PreviewResourceImage = s + tInfo.Nogging.PreviewResourceImage;

            tInfo.Nogging2.PreviewResourceImage = s + tInfo.Nogging2.PreviewResourceImage;

            tInfo.VerticalNogging.PreviewResourceImage = s + tInfo.VerticalNogging.PreviewResourceImage;

            // Brace is assigned to itself, so its preview name stays unprefixed.
            tInfo.Brace.PreviewResourceImage = tInfo.Brace.PreviewResourceImage;

            return tInfo;
            }

        /// <summary>
        /// Same steps as GetFloorInfo, but with the RoofFrame image folder and a "Roof" preview
        /// prefix. Captions reuse the floor localization keys, including the ridge caption.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
            {
            TreeNodesInfoVM tInfo = new TreeNodesInfoVM();
            tInfo.Ft = FrameHostType.RoofFrame;
            tInfo.Ct = Config.ConfigurationType.Wood;

            tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";

            tInfo.WallFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            tInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            tInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            tInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            tInfo.LConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            tInfo.TConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            tInfo.FConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            tInfo.VConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            tInfo.Ridge.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            tInfo.Brace.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            tInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            tInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            tInfo.CutOpenings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            tInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            tInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            tInfo.VertHolesElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            // A complete name, not prefixed, matching the floor template's treatment of
            // CommonSettings.
            tInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            tInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            tInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");

            tInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");


            // Same visibility as the floor template: window and ridge shown, door and L, T and V
            // connections hidden.
            tInfo.WindowFraming.IsVisible = true;
            tInfo.DoorFraming.IsVisible = false;
            tInfo.Ridge.IsVisible = true;
            tInfo.LConnection.IsVisible = false;
            tInfo.TConnection.IsVisible = false;
            tInfo.VConnection.IsVisible = false;


            tInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Applied once to the fresh template; Brace again keeps its unprefixed preview name.
            string s = "Roof";
            tInfo.WallFraming.PreviewResourceImage = s + tInfo.WallFraming.PreviewResourceImage;
            tInfo.WindowFraming.PreviewResourceImage = s + tInfo.WindowFraming.PreviewResourceImage;
            tInfo.DoorFraming.PreviewResourceImage = s + tInfo.DoorFraming.PreviewResourceImage;
            tInfo.OpeningFraming.PreviewResourceImage = s + tInfo.OpeningFraming.PreviewResourceImage;
            tInfo.LConnection.PreviewResourceImage = s + tInfo.LConnection.PreviewResourceImage;
            tInfo.TConnection.PreviewResourceImage = s + tInfo.TConnection.PreviewResourceImage;
            tInfo.FConnection.PreviewResourceImage = s + tInfo.FConnection.PreviewResourceImage;
            tInfo.VConnection.PreviewResourceImage = s + tInfo.VConnection.PreviewResourceImage;

            tInfo.Ridge.PreviewResourceImage = s + tInfo.Ridge.PreviewResourceImage;
            tInfo.Nogging.PreviewResourceImage = s + tInfo.Nogging.PreviewResourceImage;
            tInfo.Nogging2.PreviewResourceImage = s + tInfo.Nogging2.PreviewResourceImage;
            tInfo.VerticalNogging.PreviewResourceImage = s + tInfo.VerticalNogging.PreviewResourceImage;
            tInfo.Brace.PreviewResourceImage = tInfo.Brace.PreviewResourceImage;
            return tInfo;
            }


        /// <summary>
        /// Log setup built on a wood wall instance. Images come from Tree\\Log, most preview names
        /// become "LogOpeningFrame", connection nodes are shown, and brace, ridge, service-hole and
        /// detail nodes are hidden. Because the base is a wall instance, Ft is WallFrame for this
        /// setup and for every siding, vertical siding and batten setup built on it.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
            {
            // The wall base keeps the unprefixed wall images and previews, and the Nogging2
            // preview of "Bridging". The lines below then replace most of them.
            TreeNodesInfoVM tInfo = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Wood);
            tInfo.Ct = Config.ConfigurationType.WoodLog;

            tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            tInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";


            tInfo.WallFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            tInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            // The window, opening and nogging previews all point to the same log opening preview.
            tInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";



            tInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            // The bottom-plate-cut name set further down overwrites this door preview, so this
            // value does not remain.
            tInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";


            tInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            tInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";


            tInfo.LConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            tInfo.TConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            tInfo.FConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            tInfo.VConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            tInfo.Ridge.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            tInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            tInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            tInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";


            // A literal caption, not localized. GetSidingInfo replaces it for siding-based setups.
            tInfo.Nogging.DisplayName = "Wood Log";
            tInfo.Brace.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

            // The four connection nodes and both additional-element nodes are shown. Brace, ridge,
            // CutOpenings and the detail and vertical-hole nodes are hidden.
            tInfo.Brace.IsVisible = false;
            tInfo.Ridge.IsVisible = false;
            tInfo.LConnection.IsVisible = true;
            tInfo.TConnection.IsVisible = true;
            tInfo.VConnection.IsVisible = true;
            tInfo.FConnection.IsVisible = true;
            tInfo.CutOpenings.IsVisible = false;
            tInfo.HorAdditionalElements.IsVisible = true;
            tInfo.DetailsOnStud.IsVisible = false;
            tInfo.VerAdditionalElements.IsVisible = true;
            tInfo.VertHolesElements.IsVisible = false;
            tInfo.DetailsOnHorElements.IsVisible = false;




            // The last assignment to the door preview, so log doors use the bottom-plate-cut
            // preview.
            tInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            tInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            tInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            tInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            tInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Overrides the Log\\Noging.png set above for Nogging2, so its final image is the
            // generic Tree\\Noging.png.
            tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";



            return tInfo;
            }

        /// <summary>
        /// Nailer setup on a wood wall base, with Ct taken from cf. GetPreviewImage and GetTabName
        /// therefore follow the caller's configuration. Images come from Tree\\Nail. Preview names
        /// keep the wall values from the base instance.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
            {
            TreeNodesInfoVM tInfo = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Wood);
            tInfo.Ct = cf;

            tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            tInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";


            tInfo.WallFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            tInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            tInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            tInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            tInfo.LConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            tInfo.TConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            tInfo.FConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            tInfo.VConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            tInfo.Ridge.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            // Nogging and Nogging2 show the same image in this setup.
            tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";

            tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            tInfo.Brace.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            tInfo.Brace.IsVisible = false;
            // The result comes from IsConcreteVisible alone, so Nogging is hidden only when the
            // concrete tool is active and OPEN_ALL_TREE is off.
            tInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(tInfo.Ct);
            tInfo.Nogging2.IsVisible = true;
            tInfo.TConnection.IsVisible = false;
            tInfo.DetailsOnStud.IsVisible = false;
            tInfo.CutOpenings.IsVisible = false;
            tInfo.HorAdditionalElements.IsVisible = true;
            tInfo.VerAdditionalElements.IsVisible = true;
            tInfo.VertHolesElements.IsVisible = false;
            tInfo.DetailsOnHorElements.IsVisible = false;

            // This is the last assignment to TConnection.IsVisible, so the node ends up visible
            // despite the false set above.
            tInfo.TConnection.IsVisible = true;


            return tInfo;
            }

        /// <summary>
        /// Starts from the full siding result for the host, then overrides Ct and several preview
        /// names and images. The overrides apply to floor and roof hosts too. There they replace
        /// the flooring images that GetSidingInfo gave Nogging2, VerticalNogging and
        /// CommonSettings, and the flooring preview of CommonSettings.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
            {
            TreeNodesInfoVM tInfo = GetSidingInfo(ft);
            tInfo.Ct = Config.ConfigurationType.VerticalSiding;
            tInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            tInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";

            // The door preview uses the vertical-siding bottom-plate-cut name. The other
            // connection and opening previews use the vertical-siding opening preview.
            tInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            
            tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            
            // The nogging previews go back to the log opening preview after GetSidingInfo.
            tInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // The VerticalNogging image is assigned twice in a row, and this second value,
            // VerticalNoging.png, is the one that stays. CommonSettings then shows the same image.
            tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            return tInfo;
            }


        /// <summary>
        /// Siding setup built on the log result. For a wall host it keeps the log images and
        /// changes nogging and connection previews. For any other host it switches images to a
        /// Floor_Flooring or Roof_Flooring folder and relabels the noggings as transverse and
        /// longitudinal flooring. After the branch, ridge and brace visibility follow
        /// IsConcreteVisible.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
            {
            TreeNodesInfoVM tInfo = GetLogInfo(ft);
            tInfo.Ct = Config.ConfigurationType.Siding;
            tInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";

            // Captions for siding. The flooring branch below replaces both captions for non-wall
            // hosts.
            tInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            tInfo.VerticalNogging.DisplayName= FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            if (ft!= FrameHostType.WallFrame)
                {
                // Any non-wall host other than RoofFrame maps to "Floor". For example, RoofFrame
                // makes the CommonSettings image ...\\Tree\\Roof_Flooring\\Common_Settings.png.
                string ftstr = "Floor";
                if (ft==FrameHostType.RoofFrame) ftstr = "Roof";

                tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Common_Settings.png";
                tInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                tInfo.WallFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Wall_Framing.png";
                tInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Window_Framing.png";
                tInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

                
                tInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Door_Framing.png";
                tInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

                tInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Opening_Framing.png";
                tInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                tInfo.LConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\L_Connections.png";
                tInfo.TConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\T_Connections.png";
                tInfo.FConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Free_End_Connection.png";
                tInfo.VConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\V_Connections.png";
                tInfo.Ridge.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Ridge.png";
                tInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";

                // Nogging and Nogging2 both reuse the flooring folder's Common_Settings.png image.
                tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Common_Settings.png";


                tInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Common_Settings.png";
                tInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\FLFlooring.png";


                // A literal caption for Nogging2, not localized.
                tInfo.Nogging2.DisplayName = "Flooring";
                tInfo.Brace.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Flooring\\Bracing.png";



                tInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                tInfo.WallFraming.IsVisible = true;
                tInfo.WindowFraming.IsVisible = true;
                tInfo.DoorFraming.IsVisible = false;
                tInfo.LConnection.IsVisible = false;
                tInfo.FConnection.IsVisible = true;
                // The same call is repeated after the branch, so the later assignment is the one
                // that holds.
                tInfo.Ridge.IsVisible = IsRidgeVisible(tInfo.Ct);

                tInfo.VConnection.IsVisible = false;
                tInfo.TConnection.IsVisible = false;

                tInfo.Nogging2.IsVisible = true;
                // Overwritten after the branch by IsBraceVisible, so this false does not hold by
                // itself.
                tInfo.Brace.IsVisible = false;
                tInfo.VerticalNogging.IsVisible = true;

                // Hidden only when the concrete tool is active and OPEN_ALL_TREE is off.
                tInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(tInfo.Ct);
                tInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                tInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");


                // Additional-element and cut-opening images come from the FloorFrame or RoofFrame
                // folder used by the wood templates, not from the flooring folder.
                tInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "Frame\\AddVer.png";
                tInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "Frame\\AddHor.png";
                tInfo.CutOpenings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "Frame\\CutOpenings.png";

                }
            else
                {
                // Wall siding: vertical nogging takes VerticalSiding images, Nogging2 the generic
                // image, and the door and connection previews match the log ones.
                tInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                tInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // Replaces the Noging.png assigned to VerticalNogging just above, so
                // VerticalNoging.png stays.
                tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                tInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                tInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                tInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                tInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                tInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // L, F and T connections are shown for wall siding. The ridge value here is
                // superseded after the branch by the same call.
                tInfo.LConnection.IsVisible = true;
                tInfo.FConnection.IsVisible = true;
                tInfo.Ridge.IsVisible = IsRidgeVisible(tInfo.Ct);

                tInfo.TConnection.IsVisible = true;
                }

            // Runs for every host after the branch and overrides visibility set inside it.
            // CutOpenings is shown even though the log base hid it, and the additional-element
            // nodes are shown.
            tInfo.CutOpenings.IsVisible = true;
            tInfo.Ridge.IsVisible = IsRidgeVisible(tInfo.Ct);
            tInfo.HorAdditionalElements.IsVisible = true;
            tInfo.VerAdditionalElements.IsVisible = true;

            // Final brace visibility for siding and everything built on it. The false set in the
            // flooring branch does not survive this.
            tInfo.Brace.IsVisible = IsBraceVisible(tInfo.Ct);

            // Detail and vertical-hole nodes end up hidden for every siding host.
            tInfo.DetailsOnStud.IsVisible = false;
            tInfo.VertHolesElements.IsVisible = false;
            tInfo.DetailsOnHorElements.IsVisible = false;


            return tInfo;
            }




        /// <summary>
        /// All three helpers ignore their configuration argument and return IsConcreteVisible().
        /// Ridge, brace and horizontal nogging visibility therefore always change together.
        /// </summary>
        static bool IsRidgeVisible(Config.ConfigurationType ct)
            {
            return IsConcreteVisible();
            }

        static bool IsBraceVisible(Config.ConfigurationType ct)
            {
            return IsConcreteVisible();
            }

        static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
            {
            return IsConcreteVisible();
            }

        /// <summary>
        /// True unless the concrete tool is active, and OPEN_ALL_TREE forces true. Not concrete
        /// gives true; concrete with OPEN_ALL_TREE gives true; concrete without it gives false.
        /// </summary>
        public static bool IsConcreteVisible()
            {
            return (!GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE);
            }

        /// <summary>
        /// Batten setup on the siding result. Ct becomes Batting, which GetPreviewImage maps to the
        /// "Horizontal Nailer" prefix. Non-wall hosts take images from a Floor_Batten or
        /// Roof_Batten folder and hide Nogging2. Wall hosts use HorizontalNailer images and
        /// localized nailer captions.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
            {
            TreeNodesInfoVM tInfo = GetSidingInfo(ft);
            tInfo.Ct = Config.ConfigurationType.Batting;
            tInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both branches below replace this caption, so it never remains on the node.
            tInfo.Nogging.DisplayName = "Horizontal Siding";

            // Every opening, nogging and connection preview becomes the batten opening preview.
            // For non-wall hosts, the branch then switches L, T and F to "BattenFreeEnd".
            tInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";

            tInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";   
            tInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            tInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";


            if (ft!=FrameHostType.WallFrame)
                {
                // Any non-wall host other than RoofFrame maps to "Floor", as in GetSidingInfo.
                string ftstr = "Floor";
                if (ft==FrameHostType.RoofFrame) ftstr = "Roof";

                tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Common_Settings.png";
                tInfo.WallFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Wall_Framing.png";
                tInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Window_Framing.png";
                tInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Door_Framing.png";
                tInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Opening_Framing.png";
                tInfo.LConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\L_Connections.png";
                tInfo.TConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\T_Connections.png";
                tInfo.FConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Free_End_Connection.png";
                tInfo.VConnection.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\V_Connections.png";

                tInfo.Ridge.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Ridge.png";
                tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Noging.png";
                tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Noging.png";
                // The vertical nogging image comes from FloorFrame or
                // RoofFrame\\ContinuousNoging.png, the folder the wood templates use, not from the
                // batten folder.
                tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "Frame\\ContinuousNoging.png";
                tInfo.Brace.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftstr + "_Batten\\Bracing.png";

                tInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                // A literal caption, not localized, unlike the wall branch.
                tInfo.Nogging.DisplayName = "Horizontal Nailer";


                tInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                tInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";   
                tInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";

                tInfo.WallFraming.IsVisible = true;
                tInfo.LConnection.IsVisible = false;
                tInfo.FConnection.IsVisible = true;
                tInfo.Ridge.IsVisible = IsRidgeVisible(tInfo.Ct);
                tInfo.TConnection.IsVisible = false;


                // Nogging2 is hidden for floor and roof battens, although the siding base had
                // shown it.
                tInfo.Nogging2.IsVisible = false;
                tInfo.VerticalNogging.IsVisible = true;
                }
            else
                {
                // The wall batten uses the log secondary-nogging image for vertical nogging.
                tInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                tInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                tInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                
                
                tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // The second assignment to the Nogging image wins, so HorizontalNailer\\Noging.png
                // stays. CommonSettings uses the same image.
                tInfo.Nogging.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                tInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                tInfo.Nogging2.ResourceImage = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                tInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                // Brace is not touched here, so the IsBraceVisible result from the siding base
                // still holds.
                tInfo.LConnection.IsVisible = true;
                tInfo.FConnection.IsVisible = true;
                tInfo.Ridge.IsVisible = IsRidgeVisible(tInfo.Ct);

                }

            // Runs for every host and replaces the siding or flooring caption of VerticalNogging
            // with the generic vertical nogging caption.
            tInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");


            return tInfo;
            }

        /// <summary>
        /// Copies Ct, Ft and every node reference onto the target. The node objects are shared, not
        /// cloned, so later edits through either instance show in both. A null target is ignored.
        /// The (ft, mt) constructor uses this to adopt a floor or roof template.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
            {
            if (TreeInfo == null) return;
            TreeInfo.Ct = Ct;
            
            TreeInfo.Ft = Ft;
            TreeInfo.CommonSettings = CommonSettings;
            TreeInfo.WallFraming = WallFraming;
            TreeInfo.WindowFraming = WindowFraming;
            TreeInfo.DoorFraming = DoorFraming;
            TreeInfo.OpeningFraming = OpeningFraming;
            TreeInfo.LConnection = LConnection;
            TreeInfo.TConnection = TConnection;
            TreeInfo.FConnection = FConnection;
            TreeInfo.VConnection = VConnection;
            TreeInfo.Ridge = Ridge;
            TreeInfo.Nogging = Nogging;
            TreeInfo.Nogging2 = Nogging2;
            TreeInfo.VerticalNogging = VerticalNogging;
            TreeInfo.Brace = Brace;
            TreeInfo.CutOpenings = CutOpenings;
            TreeInfo.HorAdditionalElements = HorAdditionalElements;
            TreeInfo.VerAdditionalElements = VerAdditionalElements;

            TreeInfo.VertHolesElements = VertHolesElements;
            TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
            TreeInfo.DetailsOnStud = DetailsOnStud;
            }

        /// <summary>
        /// Writes node data into the tree's tabs, matching each tab by its TAG string. Only the
        /// first tab with a given TAG is updated, and a TAG with no tab leaves the tree unchanged.
        /// Each lookup has its own try, so one failure does not stop the rest. A null collection
        /// makes every lookup throw and be swallowed, so nothing changes.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
            {
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
                }
            catch { }

            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
                }
            catch { }
            try
                {
                // Bridging tabs receive the same data as the Nogging tab, and Bridging2 the same
                // as Nogging2. A tree that names these tabs either way gets the nogging styling.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
                }
            catch { }
            
            
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
                }
            catch { }
            try
                {
                // The tree tag is "VerHoleElements", which differs from the property name
                // VertHolesElements.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
            catch { }
            try
                {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
            catch { }

            }

        /// <summary>
        /// Copies the caption into Name, the image path into ImageResourceName and, unless
        /// OPEN_ALL_TREE is set, the visibility flag. With OPEN_ALL_TREE on, the tab keeps whatever
        /// IsVisible it already had. A null tab returns at once, and any exception, such as one
        /// from a null nodeInfo, is swallowed.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
            {
            try
                {
                if (realNode == null) return;
                realNode.Name = nodeInfo.DisplayName;

                realNode.ImageResourceName = nodeInfo.ResourceImage;

                if (!GLOBAL_SETTINGS.OPEN_ALL_TREE) realNode.IsVisible = nodeInfo.IsVisible;
                }
            catch { }

            }



        /// <summary>
        /// Returns a preview image name for a tag and a stud type. A prefix chosen from Ct, and
        /// from Ft for wood, is joined to a fixed suffix; where no suffix applies, a node's stored
        /// preview name is returned instead. Example: Ct = Wood, Ft = RoofFrame, tag "DoorFraming"
        /// and KingStud give "RoofDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
            {

            string prefix = "";
            // Configuration types without a case keep an empty prefix, and Batting uses
            // "Horizontal Nailer", which contains a space. For Wood, any non-wall host first gets
            // "Floor" and RoofFrame then switches it to "Roof", while a wall host keeps an empty
            // prefix.
            switch (Ct)
                {
                case Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case Config.ConfigurationType.Siding:
                case Config.ConfigurationType.WoodLog:
                    prefix = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    prefix = "Horizontal Nailer";
                    break;
                case Config.ConfigurationType.Wood:
                    if (Ft!=FrameHostType.WallFrame) prefix = "Floor";
                    if (Ft==FrameHostType.RoofFrame) prefix = "Roof";
                    break;
                }

            try
                {
                switch (tag)
                    {
                    case "OpeningFraming":
                    // Opening and window tags share the window image names. TopSupportHeaderStud
                    // maps to the same header image as HeaderStud.
                    case "WindowFraming":
                        {
                        switch (studType)
                            {
                            case StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";

                            default:
                                // Stud types without a window image fall back to the WindowFraming
                                // node's stored preview name, with no prefix added here.
                                return WindowFraming.PreviewResourceImage;
                            }
                        }
                    case "DoorFraming":
                        {
                        switch (studType)
                            {
                            case StudType.HeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.SillStud:
                                // Door sills reuse the window sill image name.
                                return prefix + "WindowFraming_Sill";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.BottomTrimmerStud:
                            // Bottom trimmer and bottom cripple studs have no door image, so they
                            // return the DoorFraming node's stored preview name.
                            case StudType.BottomCripleStud:
                            default:
                                return DoorFraming.PreviewResourceImage;
                            }
                        }
                    default:
                        switch (studType)
                            {
                            // All other tags, including the bottom-plate tags, are resolved by
                            // stud type alone.
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For bottom plates, the tag selects the cut or not-cut variant.
                                // For example, Ct = Siding with tag "Bottom_Plate_Cut" gives
                                // "LogWallFraming_Bottom_Plate_Cut", and any other tag gives the
                                // plain bottom-plate name.
                                switch (tag)
                                    {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                    }
                            case StudType.NoggingStud:
                                // Nogging studs use the tag itself as the suffix. For example,
                                // prefix "Floor" with tag "Nogging" gives "FloorNogging".
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            default:
                                // Any other stud type gets the prefixed opening preview, e.g.
                                // "LogOpeningFrame" for a log setup.
                                return prefix + "OpeningFrame";
                            }
                    }
                }
            catch
                {

                }
            // Reached only when the lookup throws, since every path through the switch returns.
            return OpeningFraming.PreviewResourceImage;
            }

        /// <summary>
        /// Recomputes the display names of the rule-parameter providers inside each tab from stud
        /// type, configuration and material. Each name is rebuilt from GetTabName before any index
        /// suffix is appended, so repeated calls do not stack suffixes. Nested try blocks skip tabs
        /// and providers that fail, and a null collection does nothing.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
            {
            try
                {
                if (treeTabs == null) return;
                foreach (NameIRuleParameterProviderExtended item in treeTabs)
                    {
                    try
                        {
                        // Tabs without a provider collection have nothing to rename.
                        if (item == null || item.RuleParamProvider == null) continue;
                        // Tabs with these tags keep their provider names untouched.
                        if (item.TAG == "DetailsOnHorElements" || item.TAG == "VerHoleElements" || item.TAG == "DetailsOnStud" || item.TAG == "AdditionalDetails" || item.TAG == "HorAdditionalElements") continue;

                        foreach (IRuleParameterExtendedProvider nip in item.RuleParamProvider)
                            {
                            // Providers tagged CustomDisplayName are skipped entirely, including
                            // the nested walk below, so a user-set name stays.
                            if (nip.TAG == "CustomDisplayName") continue;
                            // Providers with these three tags keep their names at this level. If
                            // they are double-tab providers, they still go through the nested
                            // walk.
                            if (nip.TAG != "CustomHeaderSill" && nip.TAG != "JoinedOpeningBottomTrimmer" && nip.TAG != "JoinedTrimmerCustomType")
                                {
                                // GroupName is the fallback when the stud type yields no name.
                                nip.DisplayName = GetTabName(Ct, nip.TAG, nip.GroupName, nip.StudsType, mt);

                                if (nip is NoggingInfoVM)
                                    {
                                    // Nogging providers get the suffix that
                                    // GetRomanNumberFromIndexSkipFirst returns for their Index.
                                    nip.DisplayName = nip.DisplayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst((nip as NoggingInfoVM).Index);
                                    }
                                if (nip is NoggingBlockVm)
                                    {
                                    // Nogging block providers get their GetIndexString() suffix
                                    // appended to the rebuilt name.
                                    nip.DisplayName = nip.DisplayName + (nip as NoggingBlockVm).GetIndexString();
                                    }
                                }


                            // Double-tab providers hold more providers inside their rule
                            // parameters. Each parameter whose ValueObject is a provider
                            // collection is renamed the same way, and any other parameter is
                            // skipped. At this level only CustomHeaderSill and CustomDisplayName
                            // are skipped, so inner JoinedOpeningBottomTrimmer and
                            // JoinedTrimmerCustomType providers are renamed.
                            if (nip is DoubleTabOpeningRuleParameterProviderBase)
                                {
                                try
                                    {
                                    foreach (RuleParameterExtended rp in (nip as DoubleTabOpeningRuleParameterProviderBase).RuleParameters)
                                        {
                                        ObservableCollectionEx<IRuleParameterExtendedProvider> rules = rp.ValueObject as ObservableCollectionEx<IRuleParameterExtendedProvider>;
                                        if (rules == null) continue;
                                        foreach (IRuleParameterExtendedProvider rp2 in rules)
                                            {
                                            if (rp2 == null) continue;

                                            if (rp2.TAG == "CustomHeaderSill" || rp2.TAG == "CustomDisplayName") continue;
                                            rp2.DisplayName = GetTabName(Ct, rp2.TAG, rp2.GroupName, rp2.StudsType, mt);

                                            if (rp2 is NoggingInfoVM)
                                                {
                                                rp2.DisplayName = rp2.DisplayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst((rp2 as NoggingInfoVM).Index);
                                                }
                                            if (rp2 is NoggingBlockVm)
                                                {
                                                rp2.DisplayName = rp2.DisplayName + (rp2 as NoggingBlockVm).GetIndexString();
                                                }
                                            }
                                        }
                                    }
                                catch { }
                                }

                            }

                        }
                    catch

                        {

                        }

                    }

                }
            catch
                {

                }
            }

        /// <summary>
        /// Asks StudTypeUtilities for a name when the stud type is valid. An INVALID stud type, a
        /// null, empty or whitespace answer, or an exception returns defaultValue, which the
        /// callers pass as the provider's GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
            {
            try
                {
                if (st != StudType.INVALID)
                    {
                    string name = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(name))
                        return name;
                    }
                }
            catch { }
            return defaultValue;
            }
        }
    }
