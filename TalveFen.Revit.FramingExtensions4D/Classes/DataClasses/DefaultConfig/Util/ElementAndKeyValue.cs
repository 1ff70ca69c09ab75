/*
 * Holds a Revit element together with a KeyValue as one pair of public, writable fields.
 */
using Autodesk.Revit.DB;
using TalveFen.ElementExtentions.StorageClasses;

namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, without null checks, so either field may be null.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
