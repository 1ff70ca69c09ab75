/*
 * Checks three WPF helpers. The Translate markup extension looks a key up in the caption table and
 * applies a default, a postfix and upper casing. WeakAction and WeakFunc call their delegates
 * while the target is alive. RelayCommand runs its execute and can-execute delegates and raises
 * CanExecuteChanged on request.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using TalveFen.Wpf.Controls.Converters;
using TalveFen.Wpf.Extensions.Base;
using TalveFen.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace TalveFen.Tests.Parts
{
    public class WpfPartsTests
    {
        [Fact]
        public void TranslateGivesTheTableTextOrDefaultWithPostfixAndUpperCase()
        {
            // The culture is fixed so that the table returns its invariant captions, such as
            // "Close".
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.Equal("Close", new TranslateExtension("globalCaptionClose", "Shut").ProvideValue(null));
            Assert.Equal("Shut", new TranslateExtension("globalCaptionMissing", "Shut").ProvideValue(null));
            // Without a default, a missing key gives an empty string rather than the key itself.
            Assert.Equal("", new TranslateExtension { Key = "globalCaptionMissing" }.ProvideValue(null));
            // The found caption is upper-cased and the postfix is appended: "Close" with ":" gives
            // "CLOSE:".
            Assert.Equal("CLOSE:", new TranslateExtension { Key = "globalCaptionClose", Postfix = ":", ToUpper = true }.ProvideValue(null));
        }

        [Fact]
        public void WeakActionAndFuncRunWhileTheirTargetLives()
        {
            var received = new List<string>();
            var action = new WeakAction<string>(received.Add);
            var func = new WeakFunc<int>(() => received.Count);

            action.Execute("tab");

            Assert.Equal(new[] { "tab" }, received);
            Assert.Equal(1, func.Execute());
        }

        [Fact]
        public void RelayCommandRunsChecksAndRaisesCanExecuteChanged()
        {
            object executed = null;
            int raised = 0;
            // The can-execute delegate accepts only strings, so "yes" passes and the integer 1
            // fails.
            var command = new RelayCommand(p => executed = p, p => p is string);
            command.CanExecuteChanged += (s, e) => raised++;

            command.Execute("ok");
            // Execute alone does not raise CanExecuteChanged; this explicit call is the single
            // raise that brings the count to 1.
            command.OnCanExecuteChanged();

            Assert.Equal("ok", executed);
            Assert.True(command.CanExecute("yes"));
            Assert.False(command.CanExecute(1));
            Assert.Equal(1, raised);
        }
    }
}
