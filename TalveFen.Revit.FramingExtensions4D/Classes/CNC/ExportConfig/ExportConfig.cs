using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TalveFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced CNC export settings that tabs show.
    /// </summary>
    public class AdvancedConfigVM
    {
    }

    /// <summary>
    /// Which advanced export settings a tree node shows.
    /// </summary>
    public class AdvancedExportSettingsVisibility
    {
    }

    /// <summary>
    /// The sheathing trimming items of a CNC export, one tab each.
    /// </summary>
    public class SheathingTrimmingConfiguration
    {
        public List<SheetingTrimmingConfig> ConfigItems { get; set; } = new List<SheetingTrimmingConfig>();
    }

    /// <summary>
    /// One sheathing trimming item and the layers it trims.
    /// </summary>
    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }

        public LayersSelection ValidForLayers { get; set; } = new LayersSelection();

        /// <summary>
        /// A copy made by writing this item to XML and reading it back.
        /// </summary>
        public object CloneXML()
        {
            var serializer = new XmlSerializer(GetType());
            using var stream = new MemoryStream();
            serializer.Serialize(stream, this);
            stream.Position = 0;
            return serializer.Deserialize(stream);
        }
    }

    /// <summary>
    /// For each sheathing layer, in order, whether it is used.
    /// </summary>
    public class LayersSelection
    {
        public List<bool> UtilizedLayers { get; set; } = new List<bool>();

        /// <summary>
        /// Uses the layers that were not used, and leaves those that were.
        /// </summary>
        public void InverseUtilizedLayers()
        {
            for (int i = 0; i < UtilizedLayers.Count; i++)
            {
                UtilizedLayers[i] = !UtilizedLayers[i];
            }
        }
    }
}
