/*
 * Two nailing tab types for interior and exterior sheathing that get their captions from the
 * caller. Each constructor resolves the tab caption and the group box caption from a localization
 * key plus default text. It then fixes a TAG of its own and points at the shared CNC nailing image
 * before calling SetDefaultImages.
 */
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// The key and default come in pairs, one pair for DisplayName and one for
        /// GroupBoxDisplayName. With no parameterless constructor, this type cannot be created by
        /// TreeConfigTabBuilder, which uses Activator.CreateInstance.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);


            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }

    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // Only the TAG separates this tab from InteriorSheatingNailingTab; both use the
            // CNC_Nailing_Tab1 images.
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);


            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
       
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
