/*
 * Sets up the inner sheathing tab for the division profile setting. It gets a localized inner
 * sheathing caption without default text and the first sheathing layout image set, loaded by
 * SetDefaultImages.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {

        public DivisionProfileInnerTabProvider()
        {
            // Same TAG as DivisionProfileOuterTabProvider; only the caption key and image number
            // differ.
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }
      
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
