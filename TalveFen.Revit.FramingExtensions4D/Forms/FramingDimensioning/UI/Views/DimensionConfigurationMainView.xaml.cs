/*
 * Shows the dimension configuration view model as a dialog and asks it to load once the window has
 * loaded. A view model close request keeps its result, and any other close cancels through the
 * view model and returns false.
 */
using System.ComponentModel;
using System.Windows;
using TalveFen.Common.UI.ViewInitialization;
using TalveFen.Common.UI.ViewInitialization.ViewInitiliazers;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TalveFen.Wpf.Preload;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Both handlers go first, so the CloseView(false) below cannot come back through the
            // Close event.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;

            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Keeps the cancel path out of the Close below, so this result stands.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        private void Load(object sender, System.EventArgs args)
        {
            // Unsubscribing makes the view model's Load run once even if Loaded is raised again.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel) DataContext).Load();
        }
    }
}
