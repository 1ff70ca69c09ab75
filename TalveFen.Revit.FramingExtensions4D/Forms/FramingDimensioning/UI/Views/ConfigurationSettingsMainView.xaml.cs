/*
 * Shows the configuration settings view model as a dialog. A close requested by the view model
 * keeps its result, while any other close cancels through the view model and returns false.
 */
using System.ComponentModel;
using TalveFen.Common.UI.ViewInitialization;
using TalveFen.Common.UI.ViewInitialization.ViewInitiliazers;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView 
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Detaching both handlers first stops the CloseView(false) call below from re-entering
            // through the Close event.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;

            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);

            DialogResult = false;
            // Drops the bindings' source as the window closes.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detached first so the Close call below skips the cancel path and the result set here
            // stands.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}
