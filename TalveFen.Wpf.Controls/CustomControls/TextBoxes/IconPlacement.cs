/*
 * Selects which side of a text box shows the icon.
 */
namespace TalveFen.Wpf.Controls.CustomControls.TextBoxes
{
    public enum IconPlacement
    {
        Left,
        Right
    }
}
