using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class AsyncMainViewModel : ViewModelBaseForDetails
    {
    }

    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Whether the dialog's content is loaded; the dialog is enabled from then on.
        /// </summary>
        public bool IsLoaded { get; private set; }

        /// <summary>
        /// Loads what the dialog shows; only the first call does anything.
        /// </summary>
        public void Load()
        {
            if (IsLoaded)
            {
                return;
            }
            IsLoaded = true;
            OnPropertyChanged(nameof(IsLoaded));
        }
    }
}
