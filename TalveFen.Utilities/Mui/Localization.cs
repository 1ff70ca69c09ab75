using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TalveFen.Utilities.AppDomainUtils;

namespace Ac.Mui;

/// <summary>
/// Looks ml codes up in the string table (Strings.resx) embedded in the assembly that asks, in the
/// desired language of ConfigAppDomain; English is the neutral table. A code that is not found
/// gives the default.
/// </summary>
public static class Localization
{
    private static readonly ConcurrentDictionary<Assembly, ResourceManager> Tables = new ConcurrentDictionary<Assembly, ResourceManager>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode)
    {
        return GetString(Assembly.GetCallingAssembly(), mlCode, "", null, false, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue)
    {
        return GetString(Assembly.GetCallingAssembly(), mlCode, defaultValue, null, false, false);
    }

    /// <summary>
    /// A null language means the desired language. toUpper gives the text in capitals and
    /// appendColon adds ':' to it; the default is given as it is.
    /// </summary>
    public static string GetString(Assembly assembly, string mlCode, string defaultValue, string language, bool toUpper, bool appendColon)
    {
        ResourceManager table = Tables.GetOrAdd(assembly, FindTable);
        CultureInfo culture;
        try
        {
            culture = CultureInfo.GetCultureInfo(language ?? ConfigAppDomain.GetDesiredLanguage());
        }
        catch (CultureNotFoundException)
        {
            culture = CultureInfo.InvariantCulture;
        }
        string text = string.IsNullOrEmpty(mlCode) ? null : table?.GetString(mlCode, culture);
        if (text == null)
        {
            return defaultValue;
        }
        if (toUpper)
        {
            text = text.ToUpper(culture);
        }
        return appendColon ? text + ":" : text;
    }

    /// <summary>
    /// Each control in the container, the container itself included, whose Name is a code in the
    /// table of the container's assembly takes that code's text; the others keep theirs.
    /// </summary>
    public static void SetControlsText(Control container)
    {
        SetControlsText(container, container.GetType().Assembly);
    }

    private static void SetControlsText(Control control, Assembly assembly)
    {
        control.Text = GetString(assembly, control.Name, control.Text, null, false, false);
        foreach (Control child in control.Controls)
        {
            SetControlsText(child, assembly);
        }
    }

    private static ResourceManager FindTable(Assembly assembly)
    {
        string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n == "Strings.resources" || n.EndsWith(".Strings.resources"));
        return name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
    }
}
