/*
 * Chooses where spacing is inserted among a panel's laid-out items.
 */
namespace TalveFen.Wpf.Controls.CustomControls.Panels
{
    public enum SpacingMode
    {
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
