/*
 * Sets up the outer sheathing tab for the sheathing mark setting, with a localized caption and the
 * second sheathing layout image set loaded through SetDefaultImages.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkOuterTabProvider()
        {
            TAG = "SheatingMarkTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Tab2 is the outer image, pairing with Tab1 in the inner mark tab.
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }
      
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
