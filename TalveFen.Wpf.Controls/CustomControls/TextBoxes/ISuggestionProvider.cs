/*
 * Contract for sources that return suggestion items matching a filter string.
 */
using System.Collections;

// ReSharper disable once CheckNamespace
namespace TalveFen.Wpf.Controls.CustomControls.TextBoxes
{
    public interface ISuggestionProvider
    {
        /// <summary>
        /// Returns a non-generic IEnumerable, so callers cannot assume the element type.
        /// </summary>
        IEnumerable GetSuggestions(string filter);
    }
}
