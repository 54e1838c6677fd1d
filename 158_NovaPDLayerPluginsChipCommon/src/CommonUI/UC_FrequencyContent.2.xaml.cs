/*
 * Hosts the frequency settings view. It builds a FrequencyMVVM as its data context, relabels the
 * register grid's columns for the chip in use, and passes grid and list clicks into the view
 * model's row, column and current-item state. The chip name given to UpdateHeaderText is kept, so
 * a language switch can rebuild the headers in the new language. Mouse-wheel handling lets inner
 * grids and combo boxes scroll themselves and otherwise scrolls the outer view. Showing or hiding
 * the control sets the export button from the selected chip's frequency version, and Dispose
 * detaches the language and view-model handlers.
 */
using ChipCommon;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Params;
using Common.Public.Enums;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Utilities;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_FrequencyContent.xaml 的交互逻辑
    /// </summary>
    public partial class UC_FrequencyContent : UserControl, IDisposable
    {
        //ViewModel
        private FrequencyMVVM viewModel = null;

        /// <summary>
        /// Stays empty until UpdateHeaderText runs; while it is empty, language switches leave the
        /// headers alone.
        /// </summary>
        private string chipName = string.Empty;

        public UC_FrequencyContent()
        {
            InitializeComponent();
            viewModel = new FrequencyMVVM();
            this.DataContext = viewModel;
            this.viewModel.PropertyChanged += this.PropertyChangedComplete;
            ConstValue.SwitchLanguage -= UpdateLanguage;
            ConstValue.SwitchLanguage += UpdateLanguage;
        }

        public void UpdateHeaderText(string chipName)
        {
            this.chipName = chipName;
            // The grid must have at least five columns, and the fifth is shown only for the
            // NT27002S layout. Any name other than the two exact matches gets the red/green/blue
            // layout.
            var columns = this.register.Columns;
            if (chipName.Equals("Chip_NT27002S"))
            {
                columns[0].Header = LangStrResource.ModeBase.GetLangStrEx("编号", "Cabinet_SerialNumber");
                columns[1].Header = "Port0";
                columns[2].Header = "Port1";
                columns[3].Header = "Port2";
                columns[4].Header = "Port3";
                columns[4].Visibility = Visibility.Visible;
            }
            else if (chipName.Equals("Chip_MBI5864"))
            {
                columns[0].Header = LangStrResource.ModeBase.GetLangStrEx("编号", "Cabinet_SerialNumber");
                columns[1].Header = "1";
                columns[2].Header = "2";
                columns[3].Header = "3";
                columns[4].Header = "4";
                columns[4].Visibility = Visibility.Collapsed;
            }
            else
            {
                columns[0].Header = LangStrResource.ModeBase.GetLangStrEx("编号", "Cabinet_SerialNumber");
                columns[1].Header = LangStrResource.ModeBase.GetLangStrEx("红芯片", "Cabinet_RedChip");
                columns[2].Header = LangStrResource.ModeBase.GetLangStrEx("绿芯片", "Cabinet_GreenChip");
                columns[3].Header = LangStrResource.ModeBase.GetLangStrEx("蓝芯片", "Cabinet_BlueChip");
                columns[4].Header = LangStrResource.ModeBase.GetLangStrEx("虚拟红芯片", "Cabinet_VirtualRedChip");
                columns[4].Visibility = Visibility.Collapsed;
            }
        }

        public void Dispose()
        {
            ConstValue.SwitchLanguage -= UpdateLanguage;
            // The view-model handler is detached only while a DataContext is set. It is always
            // detached from the view model built in the constructor.
            if (this.DataContext != null)
            {
                this.viewModel.PropertyChanged -= this.PropertyChangedComplete;
            }
        }

        private void UpdateLanguage()
        {
            if (!string.IsNullOrEmpty(this.chipName))
            {
                this.UpdateHeaderText(this.chipName);
            }
        }

        private void ListBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var element = UIHelper.GetElementUnderMouse<ListBoxItem>();
            if (element == null) return;
            //获取所点击项在ListBox的索引
            int index = this.listbox2.ItemContainerGenerator.IndexFromContainer(element);
            this.viewModel.ClickIndex = index;
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // When the wheel is over a grid or a combo box item, the event is left to that control
            // so it scrolls its own content.
            var DataGrid = UIHelper.GetElementUnderMouse<DataGrid>();
            if (DataGrid != null)
            {
                return;
            }
            else
            {
                var ComboBoxItem = UIHelper.GetElementUnderMouse<ComboBoxItem>();
                if (ComboBoxItem != null)
                {
                    return;
                }
            }

            ScrollViewer sv = (ScrollViewer)sender;
            // Only the viewer named main scrolls here, and not while any combo box inside it is
            // open.
            if (sv != null && sv.Name.Equals("main"))
            {
                if (UIHelper.FindVisualComboBoxOpen(sv))
                {
                    return;
                }
                // Delta is positive when the wheel turns away from the user, so an offset of 300
                // with a Delta of 120 becomes 180 and the view moves up. Marking the event handled
                // stops the bubbling MouseWheel from scrolling again.
                double y = sv.VerticalOffset - e.Delta;
                sv.ScrollToVerticalOffset(y);
                e.Handled = true;
            }
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This runs on both show and hide. It uses the chip at SelectChipModelIndex when that
            // index is within the list, otherwise the first chip. The first chip must be an
            // IChipCommon, or nothing changes.
            ReceiverCard rc = CommonConstValue.Instance.ReceiverCardInstance;
            if (rc.ChipList == null || rc.ChipList.Count <= 0)
                return;
            var chipCommon = rc.ChipList[0] as IChipCommon;
            if (null == chipCommon) return;
            if (rc.SelectChipModelIndex <= rc.ChipList.Count - 1)
            {
                chipCommon = rc.ChipList[rc.SelectChipModelIndex] as IChipCommon;
            }

            // The export button is visible only for the Special frequency version.
            if (chipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.Special)
            {
                ExportFreqBtn.Visibility = Visibility.Visible;
            }
            else
            {
                ExportFreqBtn.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 表格中单元格的选中变化时发生.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void register_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Columns are told apart by SortMemberPath rather than header text, so relabelled or
            // translated headers do not affect the mapping.
            var reg = this.register.CurrentCell.Item as Register;
            if (reg != null)
            {
                viewModel.IndexRow = viewModel.Registers.IndexOf(reg);
                var header = this.register.CurrentCell.Column.SortMemberPath;
                switch (header)
                {
                    case "R":
                        viewModel.IndexCol = 0;
                        viewModel.CurItem = reg.R;
                        viewModel.DescInfo = reg.RDesc;
                        break;

                    case "G":
                        viewModel.IndexCol = 1;
                        viewModel.CurItem = reg.G;
                        viewModel.DescInfo = reg.GDesc;
                        break;

                    case "B":
                        viewModel.IndexCol = 2;
                        viewModel.CurItem = reg.B;
                        viewModel.DescInfo = reg.BDesc;
                        break;

                    // Other columns, such as the number column, set IndexCol to -1 but keep the
                    // previous CurItem and DescInfo.
                    default:
                        viewModel.IndexCol = -1;
                        break;
                }
            }
            else
                viewModel.IndexRow = -1;
        }

        #region 属性变更完成处理

        private void PropertyChangedComplete(object sender, PropertyChangedEventArgs e)
        {

        }
        #endregion

    }
}
