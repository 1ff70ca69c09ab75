/*
 * Sets up the CNC nailing tab: a fixed tag, one localization key for both the tab caption and the
 * group box caption, and the CNC nailing image resources.
 */
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");


            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Called after BaseImagePath and BaseImageName are assigned, the same order
            // TreeConfigTabBuilder.Build uses.
            SetDefaultImages();
        }
    }
}
