/*
 * Checks that the generic single-element measurer places one dimension along a detail line's
 * curve. The dimension uses the type from the measurer's rule, lies in the view the measurer was
 * given or else in the active view, and is added to the document. The constructor builds a fresh
 * document, active view, dimension type and an 8-unit vertical detail line for each test.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalveFen.Common.BusinessLogic;
using TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using TalveFen.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using TalveFen.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace TalveFen.Tests.Parts
{
    public class FramingDimensioningTests
    {
        private readonly Document _document = new Document();
        private readonly UIDocument _uiDocument;
        private readonly DimensionType _dimensionType;
        private readonly Element _stud;

        public FramingDimensioningTests()
        {
            _uiDocument = new UIDocument(_document) { ActiveView = new View(_document) };
            _dimensionType = new DimensionType(_document);
            // The stud runs from (1,0,0) to (1,8,0), so its length of 8 is the value the dimension
            // must report.
            _stud = _document.Create.NewDetailCurve(_uiDocument.ActiveView, Line.CreateBound(new XYZ(1, 0, 0), new XYZ(1, 8, 0)));
        }

        /// <summary>
        /// The measurer gets the document through a container, the rule carrying the dimension
        /// type, a repository over the same document, and the target view, which may be null.
        /// </summary>
        private SingleElementMeasurerGeneric Measurer(View view) => new SingleElementMeasurerGeneric(
            new DocumentContainer(_uiDocument),
            new ElementMeasureRule { DimensionType = _dimensionType },
            new DimensionTypesRepository(_document),
            view);

        [Fact]
        public void ElementIsMeasuredAlongItsLineWithTheRulesTypeInTheGivenView()
        {
            var view = new View(_document);

            Dimension dimension = Measurer(view).Measure(_stud).Single();

            Assert.Same(view, dimension.View);
            Assert.Same(_dimensionType, dimension.DimensionType);
            Assert.Equal("(1.000000000, 8.000000000, 0.000000000)", dimension.Curve.GetEndPoint(1).ToString());
            Assert.Equal(8, dimension.Value);
            // The new dimension is registered in the document, so looking up its Id returns the
            // same instance.
            Assert.Same(dimension, _document.GetElement(dimension.Id));
        }

        [Fact]
        public void WithoutAViewTheActiveViewIsUsedAndNullGivesNull()
        {
            Assert.Same(_uiDocument.ActiveView, Measurer(null).Measure(_stud).Single().View);
            // A null element gives null rather than an empty sequence.
            Assert.Null(Measurer(null).Measure(null));
        }
    }
}
