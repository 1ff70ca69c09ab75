using TalveFen.Revit.FramingExtensions4D.Forms.RP;
using TalveFen.Wpf.Extensions.ObservableCollections;

namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening tab with a second row of tabs: each of its rule parameters may hold a further
    /// list of providers.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProvider
    {
        public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; set; } = new ObservableCollectionEx<RuleParameterExtended>();
    }
}
