/*
 * Constructs and discards one instance of each listed type, so calling Load brings their
 * assemblies into the process and runs their constructors.
 */
namespace TalveFen.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            // No reference is kept; deleting a line here drops that type's assembly from this
            // early load.
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new TalveFen.Wpf.Controls.Preload();
            new TalveFen.Wpf.Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new TalveFen.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new TalveFen.HelpWindow.ToolTipModlessWindow.HelpItem();
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
        }
    }
}
