/*
 * Asks for one text value and enables confirmation only for a usable one. Each Value change
 * re-queries OkCommand, whose check rejects reserved entries, the unchanged initial text and
 * invalid file names; confirming closes the view with true.
 */
using System.Linq;
using TalveFen.Revit.Extentions.Utilities;
using TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using TalveFen.Wpf.Extensions.Base;

namespace TalveFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels
{
    public class GetValueViewModel : ViewModelBaseForDetails
    {
        #region private

        private readonly string _initialValue;

        private string _value;

        private string[] _reservedValues;

        #endregion

        #region public

        public GetValueViewModel() : this(""){ }

        /// <summary>
        /// Read on every availability check; setting it raises no notification by itself, so it
        /// takes effect at the next re-query.
        /// </summary>
        public void SetReservedValues(string[] reservedValues)
        {
            _reservedValues = reservedValues;
        }

        public GetValueViewModel(string initialValue)
        {
            _initialValue = initialValue;
            // Value is set before commands and handlers exist, so this first PropertyChanged
            // reaches no handler that would touch a null OkCommand.
            Value = _initialValue;
            InitializeCommands();
            InitializeHandlers();
        }

        public string Value
        {
            get => _value;
            set
            {
                _value = value; 
                OnPropertyChanged(nameof(Value));
            }
        }

        public RelayCommand OkCommand { get; private set; }

        #endregion

        #region private methods

        private void ExecuteOkCommand(object parameter)
        {
            CloseView(true);
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            if (_reservedValues != null && _reservedValues.Contains(_value))
            {
                return false;
            }

            // Example: initial "A", reserved {"B"}: typing "B" or "A" disables OK, while "C"
            // enables it if it is a valid file name.
            return _initialValue != Value && _value.IsFileNameValid(false); 
        }

        private void InitializeCommands()
        {
            OkCommand = new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
        }

        private void InitializeHandlers()
        {
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Value))
                {
                    OkCommand.OnCanExecuteChanged();
                }
            };
        }
        #endregion
    }
}
