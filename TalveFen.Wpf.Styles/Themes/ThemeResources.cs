namespace TalveFen.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }

    /// <summary>
    /// One set of theme resources.
    /// </summary>
    public interface IThemeResources
    {
    }

    /// <summary>
    /// The resources every theme shares.
    /// </summary>
    public class CommonTheme : IThemeResources
    {
    }

    public class LightTheme : IThemeResources
    {
    }

    public class DarkTheme : IThemeResources
    {
    }
}
