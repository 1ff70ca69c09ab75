/*
 * Tests ConfigAppDomain, which keeps its settings as named data in the current AppDomain: defaults
 * when a value is unset, the sub-product checks, what InitAppDomain sets and resets, the fallback
 * for the desired language, and the help address lookup. Because these values live in the shared
 * domain, some tests null the keys they wrote so later tests see the defaults again.
 */
using System;
using Ac.Products;
using TalveFen.Utilities.AppDomainUtils;
using Xunit;

namespace TalveFen.Tests.Utilities
{
    public class ConfigAppDomainTests : AppDomainState
    {
        [Fact]
        public void ValuesFallBackToTheirDefaults()
        {
            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
            Assert.Equal("TOOLS 4 BIM", ConfigAppDomain.GetPanelNameBySmartDock());
            ConfigAppDomain.SetComponentName("framing");
            Assert.Equal("framing", ConfigAppDomain.GetComponentName());
            // Clears this AppDomain key so the component name set above does not carry over into
            // later tests.
            AppDomain.CurrentDomain.SetData("PelreLiaRevitBidExtentionsG79.ComponentName", null);
        }

        [Fact]
        public void ProductChecksReadTheSubProductKeys()
        {
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            // DOCUMENTATION under the CLT key satisfies IsSmartDocumentation but not
            // IsWoodFramingClt, which follows the G79 key set next.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG79CLT", "DOCUMENTATION");
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
            ConfigAppDomain.SetValue("ApplicationData_SubProductG79", "OAK");
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            // The lower-case "clt" value is rejected while "OAK" is accepted, so the check depends
            // on the exact string stored.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG79", "clt");
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
        }

        [Fact]
        public void InitAppDomainSetsTheProductAndResetsTheActiveFunction()
        {
            ConfigAppDomain.SetActiveFunction("Split");
            // Besides storing the help address and display name, the call must clear the active
            // function set just before and leave the progress cancel button hidden.
            ConfigAppDomain.InitAppDomain("de", "Product", "CLT", "https://help", "Framing");

            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("https://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Framing", ConfigAppDomain.GetComponentDisplayName());
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(TalveFen.ProgressBar.Progress.CancelButtonVisible);
        }

        [Fact]
        public void DesiredLanguageIsEnglishWhenBlank()
        {
            Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage("fr"));
            // A stored value of only whitespace counts as blank, so "en" wins even over the "fr"
            // argument that was returned before.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fr"));
        }

        [Fact]
        public void HelpAddressComesFromTheAppGuidParameter()
        {
            // The help address is looked up under the AppGuid value followed by "HelpUrl"; with no
            // such key an empty string comes back.
            var component = new Component();
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "A1" });
            Assert.Equal(string.Empty, ConfigAppDomain.GetHelpAdress(component));

            ConfigAppDomain.SetValue("A1HelpUrl", "https://help/a1");
            Assert.Equal("https://help/a1", ConfigAppDomain.GetHelpAdress(component));
            AppDomain.CurrentDomain.SetData("A1HelpUrl", null);
        }
    }
}
