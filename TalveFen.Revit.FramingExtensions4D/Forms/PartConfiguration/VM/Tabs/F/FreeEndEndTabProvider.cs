/*
 * Sets up the free end-to-end connection tab: a localized caption from Ac.Mui's Localization and
 * the Free-End-End image set, sharing the PartConnectionSettingsTab TAG.
 */
using Ac.Mui;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
   public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
   {
        public FreeEndEndTabProvider()
        {
            // The same TAG is used by FreeStartEndInner, FreeStartEndOuter and
            // LOuterCornerOuterTabProvider.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\";
            BaseImageName = "EndConnectionTree_Tab4";
            SetDefaultImages();
        }
       
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
