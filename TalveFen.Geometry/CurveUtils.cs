using Autodesk.Revit.DB;

namespace TalveFen.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// The start point for index 0, the end point for index 1.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index);
    }
}
