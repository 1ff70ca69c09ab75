/*
 * Code-behind for the measure details user control; its constructor only loads the XAML content,
 * adding no logic.
 */
using System.Windows.Controls;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsView.xaml
    /// </summary>
    public partial class MeasureDetailsView : UserControl   
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
