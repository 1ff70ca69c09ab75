using Autodesk.Revit.DB;

namespace TalveFen.Revit.FramingDimensioning.DataAccess.Repositories
{
    /// <summary>
    /// The dimension types of one document.
    /// </summary>
    public class DimensionTypesRepository
    {
        private readonly Document _document;

        public DimensionTypesRepository(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// The document's dimension type with that id, or null when it has none.
        /// </summary>
        public DimensionType GetDimensionType(ElementId id) => _document.GetElement(id) as DimensionType;
    }
}
