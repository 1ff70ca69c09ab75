/*
 * Turns one measuring rule into an element measurer. Each Measure call builds a fresh
 * ElementMeasurerGeneric on the container's UI document, bound to the stored view when there is
 * one. It then sets the dimension type looked up by the rule's id and returns the dimensions made
 * for a single element.
 */
namespace TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
   using System.Collections.Concurrent;
   using System.Collections.Generic;
    using Autodesk.Revit.DB;

    using global::TalveFen.Common.BusinessLogic;
   using global::TalveFen.Common.ValueProviders.Implementations;
   using global::TalveFen.Geometry;
    using global::TalveFen.Revit.FramingDimensioning.BusinessLogic.Measure.Managers;
    using global::TalveFen.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
   using global::TalveFen.Revit.FramingDimensioning.DataAccess.Repositories;

    public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
   {
      private DocumentContainer _docH;
      private ElementMeasureRule _measurementRule;
      private DimensionTypesRepository _dimensionTypeProvider;
      private View _view;

                  /// <summary>
                  /// Only stores its arguments; a null container or rule fails only when Measure
                  /// runs on a non-null element.
                  /// </summary>
                  public SingleElementMeasurerGeneric(
         DocumentContainer docH, 
         ElementMeasureRule rule,
         DimensionTypesRepository dimensionTypeProvider,
         View view)
      {
         _docH = docH;
         _measurementRule = rule;
         _dimensionTypeProvider = dimensionTypeProvider;
         _view = view;
      }

      public IEnumerable<Dimension> Measure(Element item)
      {
         // Stays null for a null item, so callers get null rather than an empty sequence.
         IList<Dimension> result = null;

         if (item is not null)
         {
            ElementMeasurerGeneric elementMeasurer = null;

            // Without a view the measurer uses its own default, and MeasureElement below receives
            // a null view.
            if (_view is not null)
               elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc, new QuickProvider<View>(_view));
            else
               elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc);

            // Assigned before MeasureElement so the looked-up type is already set when measuring
            // runs.
            elementMeasurer.Dimensioner.DimensionType = _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);

            result = elementMeasurer.MeasureElement(item, _measurementRule, _view);
         }
         
         return result;
      }
   }
}
