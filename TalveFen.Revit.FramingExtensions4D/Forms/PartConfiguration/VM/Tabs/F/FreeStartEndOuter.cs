/*
 * Sets up the start-end connection tab for outer sheathing: a localized caption through Ac.Mui's
 * Localization with no default text, and the Start-End-Connection-Outer images.
 */
using Ac.Mui;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
   public class FreeStartEndOuter : MouseMoveChangeImageTabBase
   {
        public FreeStartEndOuter()
        {
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            // Tab2 in the outer folder pairs with Tab1 in FreeStartEndInner's inner folder.
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }
     
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
