namespace TalveFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A framing type as the configuration names it.
    /// </summary>
    public class CommonTypeInfoBase
    {
        public string TypeName { get; set; }

        public string TypeFamilyName { get; set; }

        public string TypeUID { get; set; }

        public double Width { get; set; }

        public double Depth { get; set; }
    }

    /// <summary>
    /// A framing type as saved configuration data holds it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
