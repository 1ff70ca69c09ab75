using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalveFen.Wpf.Extensions.ObservableCollections;

namespace TalveFen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A tab of rule parameters for one kind of stud.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }

        string DisplayName { get; set; }

        /// <summary>
        /// The caption of the tab's group, used when the stud type has no name of its own.
        /// </summary>
        string GroupName { get; }

        StudType StudsType { get; }
    }

    public class RuleParameterExtendedProvider : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }
    }

    /// <summary>
    /// One rule parameter; its value may be anything, a further list of providers among them.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }

    /// <summary>
    /// A node of the live framing tree with the rule-parameter tabs it opens.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }

        public string Name { get; set; }

        public string ImageResourceName { get; set; }

        public bool IsVisible { get; set; } = true;

        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
