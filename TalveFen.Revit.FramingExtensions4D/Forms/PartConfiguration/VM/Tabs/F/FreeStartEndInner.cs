/*
 * Sets up the start-end connection tab for inner sheathing: a localized caption through Ac.Mui's
 * Localization with no default text, and the Start-End-Connection-Inner images.
 */
using Ac.Mui;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
   public class FreeStartEndInner : MouseMoveChangeImageTabBase
   {
        public FreeStartEndInner()
        {
            // Shares this TAG with the other connection tabs, so the image set and caption tell
            // these tabs apart.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }
        
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
