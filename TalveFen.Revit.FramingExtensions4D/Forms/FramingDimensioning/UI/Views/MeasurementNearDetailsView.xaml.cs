/*
 * Code-behind for the measurement near details view; its constructor only loads the XAML content,
 * adding no logic.
 */
using System.Windows.Controls;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasurementNearDetailsView.xaml
    /// </summary>
    public partial class MeasurementNearDetailsView
    {
        public MeasurementNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
