/*
 * Keeps settings as named data slots on the current AppDomain, so all code in that domain reads
 * and writes the same values by string key. Every read goes through GetValue, which returns a
 * default when the slot is unset, and every write goes through SetValue, which swallows failures.
 * InitAppDomain stores the language, help URL, product and sub-product keys that ApplicationData
 * reads when building folder paths, so paths built before it runs use the resource defaults. The
 * predicates compare the sub-product key against fixed names to choose folder rules.
 */
using Ac.Gui.Controls;
using Ac.Products;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TalveFen.Utilities.AppDomainUtils;

public class ConfigAppDomain
{
    /// <summary>
    /// These slot names are static fields, not constants, so assigning one changes which slot every
    /// later call reads and writes.
    /// </summary>
    public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
    public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
    public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

    /// <summary>
    /// Reads the LibraryPathFull key, which differs from the key SetComponentLibaryPath writes;
    /// nothing in this class sets it.
    /// </summary>
    public static string GetComponentLibaryPathToMetricOrImperial()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.LibraryPathFull", "");
    }

    /// <summary>
    /// Writes the LibraryPath key that GetComponentLibaryPath reads.
    /// </summary>
    public static void SetComponentLibaryPath(string path)
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsG79.LibraryPath", path);
        }
        catch { }
    }

    public static string GetComponentLibaryPath()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.LibraryPath", "");
    }

    public static void SetComponentLibaryPathDomain(string path)
    {
        try
        {
            SetValue("TalveFen.Domain.LibraryPath", path);
        }
        catch { }
    }

    public static string GetComponentLibaryPathDomain()
    {
        try
        {
            return GetValue("TalveFen.Domain.LibraryPath", "");
        }
        catch { }
        return "";
    }

    public static string GetComponentDataFolderPathDomain()
    {
        try
        {
            return GetValue("Ac.Domain.DataFolderPath", "");
        }
        catch { }
        return "";
    }

    /// <summary>
    /// Errors from AppDomain.SetData are swallowed, so a failed write leaves the previous value in
    /// place with no signal.
    /// </summary>
    public static void SetValue(string code, string value)
    {
        try
        {
            AppDomain.CurrentDomain.SetData(code, value);
        }
        catch { }
    }

    /// <summary>
    /// A stored non-string value is returned through its ToString(); an unset key returns the
    /// given default.
    /// </summary>
    public static string GetValue(string code, string defaultValue)
    {
        try
        {
            object data = AppDomain.CurrentDomain.GetData(code);
            if (data != null)
            {
                return data.ToString();
            }
            return defaultValue;
        }
        catch { }
        return defaultValue;
    }

    /// <summary>
    /// Uses an exact, case-sensitive comparison. Either the sub-product key or its CLT variant set
    /// to "DOCUMENTATION" counts.
    /// </summary>
    public static bool IsSmartDocumentation()
    {
        if (GetValue("ApplicationData_SubProductG79", "") == "DOCUMENTATION")
        {
            return true;
        }
        if (GetValue("ApplicationData_SubProductG79CLT", "") == "DOCUMENTATION")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the sub-product key is exactly "CLT" or "OAK"; the CLT-variant key is not checked
    /// here.
    /// </summary>
    public static bool IsWoodFramingClt()
    {
        if (
            GetValue("ApplicationData_SubProductG79", "") == "CLT"
            || GetValue("ApplicationData_SubProductG79", "") == "OAK"
        )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// ApplicationData.GetFileName uses this to switch to the StaticFolder sub-product key.
    /// </summary>
    public static bool IsWoodFramingCltOrSmartDocumentation()
    {
        if (IsWoodFramingClt())
        {
            return true;
        }
        if (IsSmartDocumentation())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stores the shared keys in order, hides the progress cancel button, and clears the active
    /// function. If HideCancelButton throws, the catch skips the reset, and the active function
    /// keeps any earlier value.
    /// </summary>
    public static void InitAppDomain(
        string LocalizationLanguage,
        string ApplicationData_ProductG79,
        string ApplicationData_SubProductG79,
        string HelpURL
    )
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsG79.LocalizationLanguage", LocalizationLanguage);
            SetValue("PelreLiaRevitBidExtentionsG79.HelpURL", HelpURL);
            SetValue("ApplicationData_ProductG79", ApplicationData_ProductG79);
            SetValue("ApplicationData_SubProductG79", ApplicationData_SubProductG79);
            TalveFen.ProgressBar.Progress.HideCancelButton();
            SetValue("PelreLiaRevitBidExtentionsG79.ActiveFunction", "");
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Runs the four-argument setup first and then stores the display name. Because that overload
    /// swallows its own errors, the display name is set even if part of the setup failed.
    /// </summary>
    public static void InitAppDomain(
        string LocalizationLanguage,
        string ApplicationData_ProductG79,
        string ApplicationData_SubProductG79,
        string HelpURL,
        string ComponentDisplayName
    )
    {
        InitAppDomain(
            LocalizationLanguage,
            ApplicationData_ProductG79,
            ApplicationData_SubProductG79,
            HelpURL
        );
        SetComponentDisplayName(ComponentDisplayName);
    }

    public static void SetComponentDisplayName(string ComponentDisplayName)
    {
        SetValue("PelreLiaRevitBidExtentionsG79.ComponentDisplayName", ComponentDisplayName);
    }

    public static void SetComponentName(string componentName)
    {
        SetValue("PelreLiaRevitBidExtentionsG79.ComponentName", componentName);
    }

    public static string GetComponentDisplayName()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.ComponentDisplayName", "");
    }

    /// <summary>
    /// InitAppDomain resets this slot to an empty string.
    /// </summary>
    public static void SetActiveFunction(string value)
    {
        SetValue("PelreLiaRevitBidExtentionsG79.ActiveFunction", value);
    }

    public static string GetActiveFunction()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.ActiveFunction", "");
    }

    public static string GetComponentName()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.ComponentName", "tools4revit");
    }

    public static void SetDisplayVersion(string displayVersion)
    {
        SetValue("PelreLiaRevitBidExtentionsG79.DisplayVersion", displayVersion);
    }

    public static string GetDisplayVersion()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.DisplayVersion", "");
    }

    public static void SetComponentProgramDataForlder(string programDataForlder)
    {
        SetValue("PelreLiaRevitBidExtentionsG79.ProgramDataForlder", programDataForlder);
    }

    public static string GetComponentProgramDataForlder()
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.ProgramDataForlder", "");
    }

    /// <summary>
    /// Opens the stored help URL; any failure of the launcher is swallowed.
    /// </summary>
    public static void ShowHelp()
    {
        try
        {
            string helpUrl = GetHelpUrl();
            if (helpUrl != null)
            {
                HttpLinkLauncher.OpenLink(helpUrl);
            }
        }
        catch (Exception) { }
    }

    public static string GetHelpUrl(string defaultValue = "")
    {
        return GetValue("PelreLiaRevitBidExtentionsG79.HelpURL", defaultValue);
    }

    public static void SetComponentLibraryUnitType(string unitType)
    {
        try
        {
            SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
        }
        catch { }
    }

    public static string GetComponentLibraryUnitType()
    {
        try
        {
            return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
        }
        catch { }
        return "";
    }

    /// <summary>
    /// Looks up the component's "AppGuid" parameter and reads the slot named by its value plus
    /// "HelpUrl"; for example, value "abc" reads key "abcHelpUrl". Returns an empty string when the
    /// parameter is missing or blank, when the slot is empty, or when anything throws, including
    /// Parameters not being a List&lt;Parameter&gt;.
    /// </summary>
    public static string GetHelpAdress(Component component)
    {
        try
        {
            Parameter param = ((List<Parameter>)component.Parameters).Find(x => x.Key == "AppGuid");
            if (param != null && !string.IsNullOrWhiteSpace(param.Value))
            {
                string value = GetValue(param.Value + "HelpUrl", "");
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
            }
        }
        catch { }
        return string.Empty;
    }

    /// <summary>
    /// A null, empty or whitespace code is stored as "en", matching the getter's default.
    /// </summary>
    public static void SetDesiredLanguage(string twoLetterIsoLanguage)
    {
        if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
        {
            twoLetterIsoLanguage = "en";
        }
        SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
    }

    public static string GetDesiredLanguage(string defaultValue = "en")
    {
        return GetValue(DesiredLanguageDomainKey, defaultValue);
    }

    public static string GetDockVendorDomainValue(string defaultValue)
    {
        return GetValue(SmartDockVendorDomainKey, defaultValue);
    }

    public static string GetPanelNameBySmartDock()
    {
        return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
    }
}
