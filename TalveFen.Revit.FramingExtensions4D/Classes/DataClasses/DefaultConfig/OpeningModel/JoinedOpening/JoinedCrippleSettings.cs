/*
 * Extends top-cripple settings with a start offset and a placement flag, and can be created empty
 * or seeded from existing top-cripple settings.
 */
using TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using TalveFen.Utilities;

namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }
        public bool TopCripplesPlacingByVirtualHeader { get; set; }
        public JoinedCrippleSettings()
        {

        }

        /// <summary>
        /// Neither StartOffset nor TopCripplesPlacingByVirtualHeader is set here, so they keep
        /// their defaults of zero and false.
        /// </summary>
        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            ReflectionUtils.CopyBaseClassValuesToDerivedClass<TopCrippleSettings, JoinedCrippleSettings>(settings, this);
        }
    }
}
