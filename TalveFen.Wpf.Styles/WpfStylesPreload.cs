namespace TalveFen.Wpf.Styles
{
    /// <summary>
    /// Creating one loads this assembly.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}

namespace TalveFen.Wpf.Extensions
{
    /// <summary>
    /// Creating one loads the assembly of TalveFen.Wpf.Extensions.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
