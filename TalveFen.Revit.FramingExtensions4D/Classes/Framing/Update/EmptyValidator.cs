/*
 * Implements the opening-curve validator with no checks, so any curve, even null, is accepted.
 */
using Autodesk.Revit.DB;

namespace TalveFen.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        #region Validator

        public bool IsCurveValidForFrame(Curve c) => true;

        #endregion
    }
}
