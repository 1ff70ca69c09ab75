using Autodesk.Revit.DB;
using TalveFen.BimCore.Enums;

namespace TalveFen.BimCore.Models.Parameters
{
    /// <summary>
    /// Describes one parameter that a list offers: its identifier, caption, source and storage.
    /// </summary>
    public class ParamInfo
    {
        public ParamInfo()
        {
        }

        public ParamInfo(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        public string Uid { get; set; }

        public string Name { get; set; }

        public ParameterSource Source { get; set; }

        public StorageType ParamStorageType { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
