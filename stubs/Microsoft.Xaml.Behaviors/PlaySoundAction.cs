// Stand-in for the Microsoft.Xaml.Behaviors.Wpf package, which is not served here. It holds only
// what this project calls: PlaySoundAction, which the preloader creates to load this assembly.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
