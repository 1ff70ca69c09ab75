/*
 * Contracts that derive a value from one, two or three inputs, and a setter whose bool result
 * reports whether writing succeeded.
 */
namespace TalveFen.Common.ValueProviders.Interfaces;
public interface IValueProvider<T, TValue>
{
    TValue Provide(T item);

}

public interface IValueProvider<T, Y, TValue>
{
    TValue Provide(T tItem, Y yItem);
}
public interface IValueProvider<T, Y, X, TValue>
{
    TValue Provide(T tItem, Y yItem, X xItem);
}
public interface IValueSetter<T, TValue>
{
    bool SetValue(T item, TValue value);
}

public interface IValueGeterAndSetter<T, TSource, TValue> : IValueProvider<T, TValue>, IValueSetter<T, TValue>
{
    /// <summary>
    /// Settable provider that maps the same item type to a TSource value.
    /// </summary>
    IValueProvider<T, TSource> ParameterProvider { get; set; }
}
