/*
 * Defines the sheathing nesting tab on TreeViewTabProviderBase rather than the mouse-move image
 * base, so it sets only a TAG and two captions, with no image fields.
 */
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;
using TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalveFen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        /// <summary>
        /// Each caption comes from the caller's localization key plus default text, one pair for
        /// the tab and one for the group box.
        /// </summary>
        public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "SheathingNestingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        }
     
    }
}
