using Autodesk.Revit.DB;

namespace TalveFen.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Distance under which two points count as one.
        /// </summary>
        private const double Tolerance = 1e-9;

        /// <summary>
        /// Lines are equal when their start points and their end points are the same, within the
        /// tolerance; a null line equals only null.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (x == null || y == null)
            {
                return x == y;
            }
            return CurveUtils.GetEndPoint(x, 0).DistanceTo(CurveUtils.GetEndPoint(y, 0)) < Tolerance
                && CurveUtils.GetEndPoint(x, 1).DistanceTo(CurveUtils.GetEndPoint(y, 1)) < Tolerance;
        }
    }
}
