/*
 * Sets up the outer sheathing tab for the sheathing layout setting, with a localized caption and
 * the second sheathing layout image set loaded through SetDefaultImages.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
        {
            TAG = "SheathingLayoutTab";
            DisplayName =  FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Tab2 is the outer image; the inner layout tab uses Tab1 from the same folder.
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }
       
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
