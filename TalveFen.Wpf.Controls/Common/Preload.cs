namespace TalveFen.Wpf.Controls
{
    /// <summary>
    /// Creating one loads this assembly.
    /// </summary>
    public class Preload
    {
    }
}

namespace TalveFen.Wpf.Common
{
    /// <summary>
    /// Creating one loads the assembly of TalveFen.Wpf.Common.
    /// </summary>
    public class Preload
    {
    }
}

namespace Ac.WpfControls
{
    /// <summary>
    /// An integer entry box.
    /// </summary>
    public class IntegerUpDown : System.Windows.Controls.TextBox
    {
    }
}
