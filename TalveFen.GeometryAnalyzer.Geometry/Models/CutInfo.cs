namespace TalveFen.GeometryAnalyzer.Models
{
    /// <summary>
    /// One cut found on an element.
    /// </summary>
    public class CutInfo
    {
    }

    /// <summary>
    /// One face of a parsed element.
    /// </summary>
    public class FaceInfo
    {
    }
}
