using System;
using System.Windows.Input;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// Base of the topology headers (box, module, receiving card, network): the "exceptions only"
    /// filter and the notice that the user changed a check box, on which the panel redraws.
    /// </summary>
    public class TopologyBaseViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised when a header check box or radio button is clicked; the sender is the header.
        /// </summary>
        public event EventHandler OnCheckBoxStausChanged;

        private bool _exceptOnly = false;
        /// <summary>
        /// 仅显示异常
        /// </summary>
        public bool ExceptOnly
        {
            get { return _exceptOnly; }
            set { SetProperty(ref _exceptOnly, value, "ExceptOnly"); }
        }

        private ICommand _checkBoxStatusChanged;
        /// <summary>
        /// Bound to the header's check boxes; raises OnCheckBoxStausChanged.
        /// </summary>
        public ICommand CheckBoxStatusChanged
        {
            get
            {
                if (_checkBoxStatusChanged == null)
                {
                    _checkBoxStatusChanged = new RelayCommand<object>(arg => OnCheckBoxStausChanged?.Invoke(this, EventArgs.Empty), arg => true);
                }
                return _checkBoxStatusChanged;
            }
        }
    }
}
