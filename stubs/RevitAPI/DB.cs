// Stand-in for the host CAD program's API (Autodesk.Revit.DB), which cannot be had here. It holds
// only the types and members this project calls: elements with ids kept in a document, points,
// lines, references and dimensions. It keeps what it is given and computes plain geometry.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId
    }

    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.Value == Value;

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();
    }

    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();

        public Document()
        {
            Create = new Creation.Document(this);
        }

        public Creation.Document Create { get; }

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out Element element) ? element : null;

        internal ElementId Add(Element element)
        {
            var id = new ElementId(_elements.Count + 1);
            _elements.Add(id, element);
            return id;
        }
    }

    /// <summary>
    /// An element is kept by the document it is made in, which gives it the next id.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Any element can be made with new in this stub, while in the host API Element has no
        /// public constructor and elements come from creation methods.
        /// </summary>
        public Element(Document document)
        {
            Document = document;
            Id = document.Add(this);
        }

        public ElementId Id { get; }

        public Document Document { get; }

        public string Name { get; set; }

        public Location Location { get; set; }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document) : base(document) { }
    }

    public class View : Element
    {
        public View(Document document) : base(document) { }
    }

    public class DimensionType : Element
    {
        public DimensionType(Document document) : base(document) { }
    }

    public class IndependentTag
    {
    }

    public class Dimension : Element
    {
        internal Dimension(Document document, View view, Line curve, ReferenceArray references, DimensionType dimensionType)
            : base(document)
        {
            View = view;
            Curve = curve;
            References = references;
            DimensionType = dimensionType;
        }

        public View View { get; }

        public Curve Curve { get; }

        public ReferenceArray References { get; }

        public DimensionType DimensionType { get; set; }

        /// <summary>
        /// The distance along the dimension line between its first and last referenced points.
        /// </summary>
        public double? Value
        {
            get
            {
                // Measures from the first to the last reference whatever their count, whereas the
                // host gives null for a dimension with several segments.
                if (References.Size < 2)
                    return null;
                XYZ span = References.get_Item(References.Size - 1).GlobalPoint.Subtract(References.get_Item(0).GlobalPoint);
                return Math.Abs(span.DotProduct(((Line)Curve).Direction));
            }
        }
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);

        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

        public double DistanceTo(XYZ source)
        {
            XYZ span = Subtract(source);
            return Math.Sqrt(span.DotProduct(span));
        }

        public override string ToString() => $"({X:F9}, {Y:F9}, {Z:F9})";
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        public double Length => _endPoints[0].DistanceTo(_endPoints[1]);

        public XYZ GetEndPoint(int index) => _endPoints[index];

        public Reference GetEndPointReference(int index) => new Reference(_endPoints[index]);
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }

        public XYZ Direction
        {
            get
            {
                XYZ span = GetEndPoint(1).Subtract(GetEndPoint(0));
                return new XYZ(span.X / Length, span.Y / Length, span.Z / Length);
            }
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            // Rejects only points closer than 1e-9, whereas the host rejects any line shorter than
            // its short-curve tolerance, which is far larger.
            if (endpoint1.DistanceTo(endpoint2) < 1e-9)
                throw new ArgumentException("The end points are too close to make a line.");
            return new Line(endpoint1, endpoint2);
        }
    }

    public class Location { }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve)
        {
            Curve = curve;
        }

        public Curve Curve { get; set; }
    }

    public class Reference
    {
        internal Reference(XYZ globalPoint)
        {
            GlobalPoint = globalPoint;
        }

        public XYZ GlobalPoint { get; }
    }

    public class ReferenceArray
    {
        private readonly List<Reference> _references = new List<Reference>();

        public int Size => _references.Count;

        public void Append(Reference reference) => _references.Add(reference);

        public Reference get_Item(int index) => _references[index];
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood,
        Other
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Records a dimension of the given type along the line in the view.
        /// </summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            // Needs no open transaction and checks nothing, whereas the host throws when a
            // document is modified outside a transaction.
            return new Dimension(_document, view, line, references, dimensionType);
        }

        /// <summary>
        /// Makes a line element in the view, located along the given curve.
        /// </summary>
        public Element NewDetailCurve(View view, Curve geometryCurve)
        {
            return new Element(_document) { Location = new LocationCurve(geometryCurve) };
        }
    }
}
