/*
 * Code-behind for the common measure rule settings control, which loads its XAML and enables
 * dragging on one list.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();
            // OrderedMeasureDetails acts as both drag source and drop target, so items can be
            // dragged out of and into it.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
