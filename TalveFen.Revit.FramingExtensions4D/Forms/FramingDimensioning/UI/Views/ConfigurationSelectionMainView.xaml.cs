/*
 * Shows a configuration selection view model as a dialog and closes with the result the view model
 * reports through its Close event. The subscription is removed both on that path and when the
 * window closes by other means.
 */
using System.ComponentModel;
using TalveFen.Common.UI.ViewInitialization;
using TalveFen.Common.UI.ViewInitialization.ViewInitiliazers;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TalveFen.Wpf.Preload;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer()) { }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();
            // Runs after InitializeComponent so named elements exist for the initializer.
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            // Removing the handler again in ViewClosing, which Close triggers, does nothing since
            // it is already gone.
            DialogResult = result;
            Close();
        }
    }
}
