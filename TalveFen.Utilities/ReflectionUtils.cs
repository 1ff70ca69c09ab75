using System.Reflection;

namespace TalveFen.Utilities;

public static class ReflectionUtils
{
    /// <summary>
    /// Copies every public property that TBase declares or inherits, and can both read and write,
    /// from source to target. What TDerived adds is left as it is.
    /// </summary>
    public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target)
        where TDerived : TBase
    {
        foreach (PropertyInfo property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                property.SetValue(target, property.GetValue(source));
            }
        }
    }
}
