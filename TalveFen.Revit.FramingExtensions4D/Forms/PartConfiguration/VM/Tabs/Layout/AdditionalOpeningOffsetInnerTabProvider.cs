/*
 * Sets up the inner sheathing tab for the additional opening offset setting. It gets a localized
 * caption with no default text and the first sheathing layout image set, loaded by
 * SetDefaultImages.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // Shares this TAG with AdditionalOpeningOffsetOutterTabProvider; the caption and image
            // number separate them.
            TAG = "AdditionalOpeningOffsetTab";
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
