namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The host that a frame is built in. Each name is also the folder of its tree images.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }

    public enum StudType
    {
        INVALID,
        HeaderStud,
        SillStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomCripleStud,
        TopCrippleStud,
        BottomTrimmerStud,
        TopSupportHeaderStud,
        TopStud,
        BottomStud,
        NoggingStud,
        VerticalStud
    }
}

namespace TalveFen.Revit.FramingExtensions4D.Config
{
    /// <summary>
    /// The kind of configuration a frame is built by.
    /// </summary>
    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
