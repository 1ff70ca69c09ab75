using System.Collections.Generic;

namespace Ac.Products;

/// <summary>
/// An installed product component, described by its key-value parameters.
/// </summary>
public class Component
{
    public IList<Parameter> Parameters { get; set; } = new List<Parameter>();
}

public class Parameter
{
    public string Key { get; set; }

    public string Value { get; set; }
}
