/*
 * Lists the two axes along which scrolling can run.
 */
namespace TalveFen.Wpf.Controls.CustomControls.Panels
{
    public enum ScrollDirection
    {
        Vertical,
        Horizontal
    }
}
