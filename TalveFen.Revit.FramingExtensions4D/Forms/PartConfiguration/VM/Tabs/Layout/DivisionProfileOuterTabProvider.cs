/*
 * Sets up the outer sheathing tab for the division profile setting. It gets a localized outer
 * sheathing caption without default text and the second sheathing layout image set, loaded by
 * SetDefaultImages.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;
using TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {

        public DivisionProfileOuterTabProvider()
        {
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Tab2 is the outer image, matching the other outer layout tabs in this folder.
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }
     
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }
}
