using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>
    /// The host and tool the add-in works with now; the add-in sets them.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FrameHost { get; set; } = FrameHostType.WallFrame;

        public static bool ConcreteTool { get; set; }

        /// <summary>
        /// The host's caption: Wall, Floor or Roof.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FrameHost)
            {
                case FrameHostType.FloorFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FrameHostType.RoofFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }

        public static bool IsRoof() => FrameHost == FrameHostType.RoofFrame;

        public static bool IsConcreteTool() => ConcreteTool;
    }

    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the framing tree, whatever the layout hides.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }
}
