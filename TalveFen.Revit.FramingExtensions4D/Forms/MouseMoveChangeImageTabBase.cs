using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// A tab whose picture changes while the mouse is over it: the 2D picture as it stands, the 3D
    /// one under the mouse, both named from BaseImagePath and BaseImageName.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        public string BaseImagePath { get; set; }

        public string BaseImageName { get; set; }

        public string TabMouseMoveImage { get; set; }

        /// <summary>
        /// Sets the tab's pictures from BaseImagePath and BaseImageName, e.g. Tab_2D.png and
        /// Tab_3D.png.
        /// </summary>
        public void SetDefaultImages()
        {
            TabInnerImage = BaseImagePath + BaseImageName + "_2D.png";
            TabMouseMoveImage = BaseImagePath + BaseImageName + "_3D.png";
        }
    }
}
