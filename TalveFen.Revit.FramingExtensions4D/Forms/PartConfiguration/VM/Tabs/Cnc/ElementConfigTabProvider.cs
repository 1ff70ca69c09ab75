/*
 * Two element identification tab types that are set up the same way. Each constructor assigns the
 * same TAG, a localized caption with an English default, and the CNC mark image before calling
 * SetDefaultImages. They differ only in the view-model type their RefreshTabImages method takes.
 */
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            // The second argument is the default text used with the key, as the displayNameDefault
            // parameters elsewhere name it.
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }
      
        public void RefreshTabImages( SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// Uses the same TAG, caption key and image as ElementIdNameConfigTab.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
