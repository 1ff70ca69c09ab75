/*
 * Tests Localization's lookup of strings by code and its translation of a form's controls from
 * resources in the test assembly. SettingsForm provides a form and a nested button whose names are
 * resource codes, plus a panel whose name has no entry.
 */
using System.Windows.Forms;
using Ac.Mui;
using TalveFen.Utilities.AppDomainUtils;
using Xunit;

namespace TalveFen.Tests.Utilities
{
    public class SettingsForm : Form
    {
        public SettingsForm()
        {
            Name = "testFormCaption";
            Text = "unchanged";
            var panel = new Panel { Name = "panel", Text = "panel text" };
            panel.Controls.Add(new Button { Name = "testButtonOk", Text = "OK" });
            Controls.Add(panel);
        }
    }

    public class LocalizationTests : AppDomainState
    {
        [Fact]
        public void CodeIsFoundInTheAskingAssemblyElseTheDefaultIsGiven()
        {
            Assert.Equal("Settings", Localization.GetString("testFormCaption"));
            // The two true flags give the upper-case text with a trailing colon.
            Assert.Equal("Apply", Localization.GetString(typeof(LocalizationTests).Assembly, "testButtonOk", "OK", "de", false, false));
            Assert.Equal("APPLY:", Localization.GetString(typeof(LocalizationTests).Assembly, "testButtonOk", "OK", null, true, true));
            Assert.Equal("fallback", Localization.GetString("testMissingCode", "fallback"));
            // The code exists only in the test assembly, so asking ConfigAppDomain's assembly
            // falls back to the default.
            Assert.Equal("fallback", Localization.GetString(typeof(ConfigAppDomain).Assembly, "testFormCaption", "fallback", null, false, false));
        }

        [Fact]
        public void SetControlsTextTranslatesTheNamedControlsOfAForm()
        {
            using var form = new SettingsForm();

            // Nested controls are reached too: the button inside the panel is translated, while
            // the panel keeps its own text.
            Localization.SetControlsText(form);

            Assert.Equal("Settings", form.Text);
            Assert.Equal("panel text", form.Controls[0].Text);
            Assert.Equal("Apply", form.Controls[0].Controls[0].Text);
        }
    }
}
