/*
 * Sets up the membrane nailing tab with a fixed TAG, a localized caption with an English default,
 * and the membrane nailing image set, calling SetDefaultImages once path and name are assigned.
 */
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {

        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            // Key and default text are passed together, so the caption has a value to fall back
            // on.
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing","Membrane Nailing");

            BaseImagePath = "pack://application:,,,/TalveFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages( AdvancedConfigVM settings)
        {
        }
    }
}
