/*
 * Hosts a frequency-settings grid whose DataContext is the FrequencyMVVM passed in. The control
 * listens for language switches to re-title the grid columns, and for control-creation requests to
 * restyle number fields. Dispose detaches all three subscriptions. The current cell of the grid is
 * translated into row and column indices, the current value and the description on the view model.
 * Init, DataSync, RefreshData and Save all call InitChip on the DataContext as a FrequencyCommonVM
 * with the stored chip and burn-chip names. They differ in the TransferState they pass, and Save
 * also first copies the chip version from the selected chip's assembly attribute into the receiver
 * card.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Controls;
using Common.Log;
using Common.Params;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_FrequencyContent_Extend.xaml 的交互逻辑
    /// </summary>
    public partial class UC_FrequencyContent_Extend : UserControl, IChipUserControl, IDisposable
    {
        /// <summary>
        /// 芯片名称
        /// </summary>
        string chipName;
        /// <summary>
        /// 烧录芯片名
        /// </summary>
        private string codeChipName = string.Empty;
        /// <summary>
        /// Kept so Dispose can unsubscribe from the same instance it subscribed to.
        /// </summary>
        private FrequencyMVVM frequencyMVVM = null;

        public UC_FrequencyContent_Extend(object context)
        {
            // Throws InvalidCastException if the context is not a FrequencyMVVM.
            frequencyMVVM = (FrequencyMVVM)context;
            // Set before InitializeComponent so the XAML bindings resolve against this view model
            // from the start.
            this.DataContext = frequencyMVVM;
            InitializeComponent();
            frequencyMVVM.PropertyChanged += new PropertyChangedEventHandler(PropertyChangedComplete);
            // Removing before adding keeps at most one subscription; SwitchLanguage is static, so
            // it keeps this control reachable until Dispose detaches it.
            ConstValue.SwitchLanguage -= UpdateLanguage;
            ConstValue.SwitchLanguage += UpdateLanguage;
            // The same remove-then-add pattern keeps a single handler on the view model's creation
            // event.
            frequencyMVVM.ControlCreationRequested -= ControlCreationRequestedComplete;
            frequencyMVVM.ControlCreationRequested += ControlCreationRequestedComplete;
        }

        /// <summary>
        /// Detaches from the static language event and the view model's property-change and creation
        /// events, so none keeps calling into this control after disposal.
        /// </summary>
        public void Dispose()
        {
            ConstValue.SwitchLanguage -= UpdateLanguage;
            frequencyMVVM.PropertyChanged -= PropertyChangedComplete;
            frequencyMVVM.ControlCreationRequested -= ControlCreationRequestedComplete;
        }

        /// <summary>
        /// 刷新芯片
        /// </summary>
        /// <param name="chipName">芯片类型</param>
        public void UpdateHeaderText(string chipName)
        {
            // Stored so UpdateLanguage can re-run this method with the same chip after a language
            // switch.
            this.chipName = chipName;
            // Assumes the grid has at least five columns; indices 0 to 4 are used below.
            var columns = register.Columns;
            // chipName must be non-null here, since Equals is called on it.
            if (chipName.Equals("Chip_NT27002S"))
            {
                columns[0].Header = LangStrResource.ModeBase.GetLangStrEx("编号", "Cabinet_SerialNumber");
                columns[1].Header = "Port0";
                columns[2].Header = "Port1";
                columns[3].Header = "Port2";
                columns[4].Header = "Port3";
                // Only this chip shows the fifth column, giving four port columns after the number
                // column.
                columns[4].Visibility = Visibility.Visible;
            }
            else if(chipName.Equals("Chip_MBI5864") || chipName.Equals("Chip_MBI5762A_ND"))
            {
                // These two chips get plain numeric headers; the fourth channel column stays
                // hidden.
                columns[0].Header = LangStrResource.ModeBase.GetLangStrEx("编号", "Cabinet_SerialNumber");
                columns[1].Header = "1";
                columns[2].Header = "2";
                columns[3].Header = "3";
                columns[4].Header = "4";
                columns[4].Visibility = Visibility.Collapsed;
            }
            else
            {
                // Any other chip gets red, green and blue headers, with the virtual red column
                // hidden.
                columns[0].Header = LangStrResource.ModeBase.GetLangStrEx("编号", "Cabinet_SerialNumber");
                columns[1].Header = LangStrResource.ModeBase.GetLangStrEx("红芯片", "Cabinet_RedChip");
                columns[2].Header = LangStrResource.ModeBase.GetLangStrEx("绿芯片", "Cabinet_GreenChip");
                columns[3].Header = LangStrResource.ModeBase.GetLangStrEx("蓝芯片", "Cabinet_BlueChip");
                columns[4].Header = LangStrResource.ModeBase.GetLangStrEx("虚拟红芯片", "Cabinet_VirtualRedChip");
                columns[4].Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Handler for the static language event; it re-applies the headers in the new language,
        /// and does so only once a chip name is known.
        /// </summary>
        private void UpdateLanguage()
        {
            if (!string.IsNullOrEmpty(chipName))//不要注释芯片名字判断,原因是函数切换语言接口的调用不止在该窗口的构造函数中被调用了
            {
                UpdateHeaderText(chipName);
            }
        }

        /// <summary>
        /// Lets a DataGrid or an open combo-box list under the pointer take the wheel itself;
        /// otherwise it scrolls the outer viewer.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            DataGrid dg = UIHelper.GetElementUnderMouse<DataGrid>();
            if (dg != null)
            {
                return;
            }
            ComboBoxItem cbi = UIHelper.GetElementUnderMouse<ComboBoxItem>();
            if (cbi != null)
            {
                return;
            }
            var sv = (ScrollViewer)sender;
            // Only the viewer named "main" is scrolled by hand.
            if (sv != null && sv.Name == "main")
            {
                // If a combo box inside the viewer has its popup open, the wheel is left to that
                // popup.
                if (UIHelper.FindVisualComboBoxOpen(sv))
                {
                    return;
                }
                // Delta is positive when the wheel turns away from the user, so offset 300 with
                // Delta 120 gives 180, scrolling up.
                double position = sv.VerticalOffset - e.Delta;
                sv.ScrollToVerticalOffset(position);
                // Marks the event handled so the default scroll is not applied a second time.
                e.Handled = true;
            }
        }

        private void register_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // CurrentCell.Item is not a Register when no row is selected, which leads to IndexRow
            // -1 below.
            Register r = register.CurrentCell.Item as Register;
            if (r != null)
            {
                // IndexOf yields -1 if the register is not in the view model's list.
                frequencyMVVM.IndexRow = frequencyMVVM.Registers.IndexOf(r);
                // Columns are identified by their bound property path rather than by header text,
                // so header changes from a language switch do not matter.
                var header = register.CurrentCell.Column.SortMemberPath;
                if (header == "R")
                {
                    frequencyMVVM.IndexCol = 0;
                    frequencyMVVM.CurItem = r.R;
                    frequencyMVVM.DescInfo = r.RDesc;
                }
                else if (header == "G")
                {
                    frequencyMVVM.IndexCol = 1;
                    frequencyMVVM.CurItem = r.G;
                    frequencyMVVM.DescInfo = r.GDesc;
                }
                else if (header == "B")
                {
                    frequencyMVVM.IndexCol = 2;
                    frequencyMVVM.CurItem = r.B;
                    frequencyMVVM.DescInfo = r.BDesc;
                }
                else
                {
                    // For the number column or any other column, only IndexCol is reset; CurItem
                    // and DescInfo keep their previous values.
                    frequencyMVVM.IndexCol = -1;
                }
            }
            else
            {
                frequencyMVVM.IndexRow = -1;
            }
        }

        /// <summary>
        /// Subscribed to the view model's PropertyChanged, but it only writes a debug log entry.
        /// </summary>
        private void PropertyChangedComplete(object sender, PropertyChangedEventArgs e)
        {
            LogHelper.WriteLog("UC_FrequencyContent_Extend", "调用空方法PropertyChangedComplete()", ErrLevel.Debug);
        }

        /// <summary>
        /// 数据同步
        /// </summary>
        /// <returns></returns>
        public bool DataSync()
        {
            ((FrequencyCommonVM)this.DataContext).InitChip(chipName, codeChipName, TransferState.LedAssistant);
            // The InitChip result is ignored; the method reports success.
            return true;
        }

        /// <summary>
        /// 2017-5-2
        /// </summary>
        /// <param name="chipName"></param>
        /// <param name="transferState"></param>
        /// <returns></returns>
        public bool Init(string chipName, TransferState transferState)
        {
            // Stores the chip name without calling InitChip, so the view model is not reloaded by
            // this overload.
            this.chipName = chipName;
            return true;
        }

        /// <summary>
        /// 2017-10-9
        /// </summary>
        /// <param name="chipName"></param>
        /// <param name="transferState"></param>
        /// <returns></returns>
        public bool Init(string chipName, string codeChipName, TransferState transferState)
        {
            this.chipName = chipName;
            this.codeChipName = codeChipName;
            // The result is whatever InitChip returns for these names and this state.
            return (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, transferState);
        }

        /// <summary>
        /// 2017-10-9
        /// </summary>
        /// <param name="chipName"></param>
        /// <param name="transferState"></param>
        /// <returns></returns>
        public bool Init(string chipName, string codeChipName, TransferState transferState, ChipLibVersion chipversion)
        {
            this.chipName = chipName;
            this.codeChipName = codeChipName;
            // Behaves like the three-argument overload: it stores both names and returns
            // InitChip's result.
            return (this.DataContext as FrequencyCommonVM).InitChip(chipName, codeChipName, transferState);
        }

        /// <summary>
        /// 2017-10-9
        /// </summary>
        /// <returns></returns>
        public bool RefreshData()
        {
            ((FrequencyCommonVM)this.DataContext).InitChip(chipName, codeChipName, TransferState.TalreRexTuning);
            // Reloads the chip in the TalreRexTuning state and always reports success.
            return true;
        }

        /// <summary>
        /// 刷新控制卡数据
        /// </summary>
        public bool Save()
        {
            // A null selection means no chip implementation matches the bound version; Save then
            // shows an error and returns false, and nothing is written.
            var selectedIChipCommon = ((FrequencyCommonVM)this.DataContext).SelectChipCommon;
            if (selectedIChipCommon == null)
            {
                NovaMessageBox.ShowError("程序绑定选择的版本号当前芯片不支持，请修改后再保存！");
                return false;
            }
            // The ChipAttribute is read from the assembly that defines the selected chip's type,
            // not from the type itself.
            var attrs = selectedIChipCommon.GetType().Assembly.GetCustomAttributes(typeof(ChipAttribute), true);
            if (attrs != null && attrs.Length > 0)
            {
                var chipAtrribute = attrs[0] as ChipAttribute;
                if (chipAtrribute != null)
                {
                    // Only the first attribute is used; if there is none, the receiver card's
                    // ChipVersion is left unchanged.
                    CommonConstValue.Instance.ReceiverCardInstance.ChipVersion = chipAtrribute.ChipVersion;
                }
            }
            ((FrequencyCommonVM)this.DataContext).InitChip(chipName, codeChipName, TransferState.LedAssistant);
            // The InitChip result is not checked; reaching this point always returns true.
            return true;
        }

        /// <summary>
        /// 下发靓屏助手
        /// </summary>
        public bool Send()
        {
            // Does nothing and reports success.
            return true;
        }

        /// <summary>
        /// 获取单芯片GainValue
        /// </summary>
        /// <returns></returns>
        public GainValue GetGainValue()
        {
            // Passes straight through to the view model, which owns the gain data.
            return ((FrequencyCommonVM)this.DataContext).GetGainValue();
        }

        /// <summary>
        /// 设置选中芯片gainvalue值
        /// </summary>
        /// <param name="gainValue"></param>
        public void SetGainValue(GainValue gainValue)
        {
            ((FrequencyCommonVM)this.DataContext).SetGainValue(gainValue);
        }

        /// <summary>
        /// 控件创建完成代理
        /// </summary>
        /// <param name="control">控制文本输入控件</param>
        private void ControlCreationRequestedComplete(FrameworkElement control)
        {
            // Only NovaNumberField controls are restyled; any other control keeps its style.
            if (!(control is NovaNumberField))
            {
                return;
            }
            // FindResource throws if the key is not found, so the null check here only guards
            // against a resource that is not a Style.
            var style = FindResource("NovaNumberFieldEx") as Style;
            if (style != null)
            {
                control.Style = style;
            }
        }
    }
}
