using Autodesk.Revit.UI;

namespace TalveFen.Common.BusinessLogic
{
    /// <summary>
    /// Hands the UI document that the measuring works in to those that need it.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIDocument uiDoc)
        {
            UiDoc = uiDoc;
        }

        public UIDocument UiDoc { get; }
    }
}
