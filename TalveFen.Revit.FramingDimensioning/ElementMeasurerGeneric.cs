using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalveFen.Common.ValueProviders.Interfaces;
using TalveFen.Geometry;
using TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.Managers;
using TalveFen.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Dimensions an element along its location line, end point to end point.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;
        private readonly IProvider<View> _viewProvider;

        public ElementMeasurerGeneric(UIDocument uiDoc) : this(uiDoc, null)
        {
        }

        public ElementMeasurerGeneric(UIDocument uiDoc, IProvider<View> viewProvider)
        {
            _uiDoc = uiDoc;
            _viewProvider = viewProvider;
            Dimensioner = new Dimensioner(uiDoc.Document);
        }

        public Dimensioner Dimensioner { get; }

        /// <summary>
        /// Works in the view given, else the provider's view, else the active view. An element
        /// without a location line gets no dimension.
        /// </summary>
        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            var dimensions = new List<Dimension>();
            if (element.Location is not LocationCurve { Curve: Curve curve })
            {
                return dimensions;
            }
            view ??= _viewProvider?.Provide() ?? _uiDoc.ActiveView;
            var references = new ReferenceArray();
            references.Append(curve.GetEndPointReference(0));
            references.Append(curve.GetEndPointReference(1));
            Line line = Line.CreateBound(CurveUtils.GetEndPoint(curve, 0), CurveUtils.GetEndPoint(curve, 1));
            dimensions.Add(Dimensioner.CreateDimension(view, line, references));
            return dimensions;
        }
    }
}
