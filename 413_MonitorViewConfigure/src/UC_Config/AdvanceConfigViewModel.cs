/*
 * View model for advanced configuration that carries only a settable ConfigType string on top of
 * the base view model.
 */
using System;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.Configure.UC_Config
{
    public class AdvanceConfigViewModel : ViewModelBase
    {
        public String ConfigType { get; set; }
    }
}
