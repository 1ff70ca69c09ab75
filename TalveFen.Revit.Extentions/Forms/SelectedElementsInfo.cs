/*
 * Holds a snapshot of one Revit element's placement: its id, insertion point and host, plus
 * optional facing direction, hand direction and rotation. Every property is a plain read/write
 * wrapper over its field, with no checks or copying, so callers can change any value after
 * construction.
 */
using Autodesk.Revit.DB;

namespace TalveFen.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        ElementId _id;

        XYZ _insertionPoint;

        Element _host;

        XYZ _facingOrientation;

        XYZ _handOrientation;

        double _rotation;

        public XYZ HandOrientation
        {
            get => _handOrientation;
            set => _handOrientation = value;
        }

        public XYZ FacingOrientation
        {
            get => _facingOrientation;
            set => _facingOrientation = value;
        }

        public double Rotation
        {
            get => _rotation;
            set => _rotation = value;
        }

        public Element Host
        {
            get => _host;
            set => _host = value;
        }

        /// <summary>
        /// Leaves FacingOrientation and HandOrientation null and Rotation at 0, so readers must
        /// check for null before using those vectors.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host; 
        }

        /// <summary>
        /// Rotation comes between facing and hand orientation in the argument order, which makes
        /// the two XYZ arguments easy to swap by mistake.
        /// </summary>
        public SelectedElementsInfo(
            ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get => _insertionPoint;
            set => _insertionPoint = value;
        }

        public ElementId Id
        {
            get => _id;
            set => _id = value;
        }
    }
}
