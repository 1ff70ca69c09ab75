/*
 * Lets hash-based collections compare Revit lines, with equality decided by LineUtils and hashes
 * built from the text of both endpoints.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TalveFen.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return $"{CurveUtils.GetEndPoint(obj, 0)}{CurveUtils.GetEndPoint(obj, 1)}".GetHashCode();
            }
            catch { }

            // Reached only when reading an endpoint throws; the line object's own hash is used
            // instead.
            return obj.GetHashCode();
        }
    }
}
