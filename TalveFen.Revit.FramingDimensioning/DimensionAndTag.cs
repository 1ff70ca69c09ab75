using Autodesk.Revit.DB;

namespace TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Этот класс используется для хранения связи между
    /// размером и соответствующим ему тегом
    /// </summary>
    public class DimensionAndTag
    {
        /// <summary>
        /// Settable after construction, so either side of the pair can be swapped or replaced
        /// without creating a new pairing object.
        /// </summary>
        public Dimension Dimension { get; set; }
        public IndependentTag Tag { get; set; }

        /// <summary>
        /// Arguments are stored as given, without null checks.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            this.Tag = tag;
        }
    }
}
