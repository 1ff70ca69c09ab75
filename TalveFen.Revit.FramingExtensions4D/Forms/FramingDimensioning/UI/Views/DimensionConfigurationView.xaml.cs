/*
 * Code-behind for the dimension configuration user control; it only loads its XAML content and
 * adds no logic.
 */
using System.Windows.Controls;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
