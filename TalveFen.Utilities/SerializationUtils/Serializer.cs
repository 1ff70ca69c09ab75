using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TalveFen.Utilities.SerializationUtils;

public static class Serializer
{
    public static void SerializeXml(object value, string path)
    {
        XmlSerializer serializer = new XmlSerializer(value.GetType());
        using StreamWriter writer = new StreamWriter(path);
        serializer.Serialize(writer, value);
    }

    /// <summary>
    /// With catchExceptions a failed read gives null, else the exception propagates. With
    /// useCanDeserializeToCheck a file whose root does not fit the type gives null.
    /// </summary>
    public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
    {
        try
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using XmlReader reader = XmlReader.Create(path);
            if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
            {
                return null;
            }
            return serializer.Deserialize(reader);
        }
        catch when (catchExceptions)
        {
            return null;
        }
    }
}
