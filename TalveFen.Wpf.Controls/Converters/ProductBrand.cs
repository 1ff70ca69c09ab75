/*
 * Enumerates product families, with None as the zero default.
 */
namespace TalveFen.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms
    }
}
