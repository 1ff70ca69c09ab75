/*
 * Sets up the L-connection tab for outer corner outer sheathing: a localized caption through
 * Ac.Mui's Localization and the Outer-Corner-Outer-Sheating images.
 */
using Ac.Mui;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
   public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
   {
        public LOuterCornerOuterTabProvider()
        {
            // Uses the same connection TAG as the free start-end and end-end tabs.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }
      
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
