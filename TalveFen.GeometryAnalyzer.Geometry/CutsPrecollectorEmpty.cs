using TalveFen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TalveFen.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace TalveFen.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Pre-collector that does not analyze geometry and returns the preset <see cref="Cuts"/> list.
    /// </summary>
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // The same list instance is returned every call, so a caller that modifies the result
            // changes what later calls return.
            return Cuts;
        }

        /// <summary>
        /// Defaults to empty, so without setup no cuts are reported.
        /// </summary>
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
    }
}
