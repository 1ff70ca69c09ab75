/*
 * A smart-details tab view model that hands its weak add/remove delegates and their guard
 * functions to MouseMoveChangeImageTabBase, then sets its TAG and TabInnerImage, a pack URI
 * string.
 */
using System;
using System.Runtime.InteropServices;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Declares the Win32 GDI DeleteObject function, which releases a GDI object handle and
        /// returns false when it fails.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// All four weak delegates are passed unchanged to the base constructor.
        /// </summary>
        public PointEndFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // The URI joins a fixed folder inside this assembly with whatever
            // LocalizedFileNameProvider returns for the base name, so the file referenced depends
            // on that provider's result.
            TabInnerImage =
                "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
