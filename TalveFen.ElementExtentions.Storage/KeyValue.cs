namespace TalveFen.ElementExtentions.StorageClasses;

/// <summary>
/// A key-value record stored on an element.
/// </summary>
public class KeyValue
{
    public string Key { get; set; }

    public string Value { get; set; }
}
