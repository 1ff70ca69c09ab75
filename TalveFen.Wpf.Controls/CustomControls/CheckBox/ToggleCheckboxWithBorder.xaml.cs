/*
 * Code-behind for a bordered toggle checkbox that exposes its label Text and IsChecked state as
 * dependency properties for the markup and for bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace TalveFen.Wpf.Controls.CustomControls.CheckBox
{
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));
        /// <summary>
        /// AffectsRender makes WPF re-render the control whenever IsChecked changes. There is no
        /// BindsTwoWayByDefault flag, so a binding pushes changes back to its source only with
        /// Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(ToggleCheckboxWithBorder), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public bool IsChecked
        {
            get
            {
                return (bool)GetValue(IsCheckedProperty);
            }
            set
            {
                SetValue(IsCheckedProperty, value);
            }
        }

        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }
    }
}
