/*
 * Wraps the document's dimension creation so that each dimension takes the DimensionType held on
 * this instance; callers set that property before they call CreateDimension.
 */
using Autodesk.Revit.DB;

namespace TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.Managers
{
    /// <summary>
    /// Creates dimensions of its dimension type in a document.
    /// </summary>
    public class Dimensioner
    {
        private readonly Document _document;

        public Dimensioner(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Read at each call, so a change affects only dimensions made afterwards.
        /// </summary>
        public DimensionType DimensionType { get; set; }

        public Dimension CreateDimension(View view, Line line, ReferenceArray references)
        {
            return _document.Create.NewDimension(view, line, references, DimensionType);
        }
    }
}
