/*
 * Classifies truss members as chords or webs, tagging each value with a Localized attribute that
 * carries a label key and an English label.
 */
using static TalveFen.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

namespace TalveFen.Revit.FramingExtensions4D.TrussRT.TrussMemberMark;

public enum TrussMemberType
{
    /// <summary>
    /// Invalid is zero, so an unassigned or default value of this enum reads as Invalid.
    /// </summary>
    [Localized("labelInvalid", "Invalid")]
    Invalid = 0,

    [Localized("labelTopChord", "Top Chord")]
    TopChord = 1,

    [Localized("labelBottomChord", "Bottom Chord")]
    BottomChord = 2,

    [Localized("labelVerticalWeb", "Vertical Web")]
    VerticalWeb = 3,

    [Localized("labelDiagonalWeb", "Diagonal Web")]
    DiagonalWeb = 4
}
