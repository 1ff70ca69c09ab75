namespace TalveFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing part configuration that the sheathing tabs show.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
