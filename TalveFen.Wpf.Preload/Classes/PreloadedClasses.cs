namespace TalveFen.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour of the tree list view's text boxes; the preloader creates one to load this assembly.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}

namespace TalveFen.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless tool-tip help window.
    /// </summary>
    public class HelpItem
    {
    }
}
