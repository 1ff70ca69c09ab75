/*
 * Code-behind for the measure near details view; its constructor only loads the XAML content,
 * adding no logic.
 */
using System.Windows.Controls;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureNearDetailsView.xaml
    /// </summary>
    public partial class MeasureNearDetailsView
    {
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
