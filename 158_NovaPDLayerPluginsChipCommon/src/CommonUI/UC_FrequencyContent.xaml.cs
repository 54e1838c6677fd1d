/*
 * Code-behind for a WPF register and frequency panel. It creates a FrequencyMVVM as the
 * DataContext, relabels the columns of the `register` DataGrid to match the chip name passed to
 * UpdateHeaderText, and copies grid and list clicks into the view model. UpdateHeaderText writes
 * base headers and then runs chip-specific adjusters in a fixed order, and a language switch
 * replays it with the stored chip name. Permission handling walks the visual tree and sets
 * IsEnabled according to the role and cabinet solution held by FuncPermissionManager. GetGainValue
 * and SetGainValue walk the same tree to read or write R, G and B gains in UC_CurrentGain controls
 * and in group boxes named GainPermissions and BadPointGainPermissions.
 */
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Controls;
using Common.Log;
using Common.Params;
using GalaSoft.MvvmLight.Messaging;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using PermissionManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using Common.Public.Enums;
using System.Collections.ObjectModel;
using LangStrResource;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace Nova.PDLayer.Plugins.ChipCommon.CommonUI
{
    /// <summary>
    /// UC_FrequencyContent.xaml 的交互逻辑
    /// </summary>
    public partial class UC_FrequencyContent : UserControl, IDisposable
    {
        /// <summary>
        /// View model created in the constructor and set as DataContext. The cell and list handlers
        /// write selection state into it, and Dispose detaches the two handlers the constructor
        /// attaches to it.
        /// </summary>
        FrequencyMVVM viewModel = null;
        /// <summary>
        /// Chip name from the last UpdateHeaderText call. Every header adjuster compares against
        /// it. UpdateLanguage treats the initial empty value as "no headers built yet" and then
        /// does nothing.
        /// </summary>
        string chipName = string.Empty;
        /// <summary>
        /// Debug permission looked up for the current cabinet solution in UpdataConfigureControls.
        /// Its value decides which of the two tree walks runs, if either.
        /// </summary>
        private CabDebuggEffectsPermissionsEnum CabDebuggEffectsPermission;

        public UC_FrequencyContent()
        {
            // InitializeComponent has to run first. It assigns the named elements, such as
            // FreqSendBtn, register and frequencyList, that the rest of the constructor and every
            // handler use.
            InitializeComponent();
            viewModel = new FrequencyMVVM();
            DataContext = viewModel;
            viewModel.PropertyChanged += PropertyChangedComplete;
            // Removing before adding keeps a single subscription of this handler. SwitchLanguage
            // is reached through the ConstValue type rather than an instance, so the subscription
            // lasts until Dispose removes it.
            ConstValue.SwitchLanguage -= UpdateLanguage;
            ConstValue.SwitchLanguage += UpdateLanguage;
            // Another part of the program can push a cabinet solution type id on this token. The
            // value arrives in SetcabinetSolutionTypeId, which reruns the permission walk.
            Messenger.Default.Register<int>(this, MessengerToken.cabinetTypeIdTocontent, SetcabinetSolutionTypeId);
            // Same remove-then-add pattern as for SwitchLanguage. ControlCreationRequestedComplete
            // receives each FrameworkElement the view model reports and restyles NovaNumberField
            // instances.
            viewModel.ControlCreationRequested -= ControlCreationRequestedComplete;
            viewModel.ControlCreationRequested += ControlCreationRequestedComplete;
            // The send button starts collapsed. The permission walks below change only IsEnabled,
            // never Visibility, so they do not reveal it.
            FreqSendBtn.Visibility = Visibility.Collapsed;

        }

        /// <summary>
        /// Last cabinet solution type id. It is set from the messenger and then replaced inside
        /// UpdataConfigureControls by the value held on FuncPermissionManager.Instance.
        /// </summary>
        int cabinetSolutionTypeId = 0;
        /// <summary>
        /// Sets the cabinet solution type identifier.
        /// </summary>
        /// <param name="tempcabinetSolutionTypeId">The temp cabinet solution type identifier.</param>
        private void SetcabinetSolutionTypeId(int tempcabinetSolutionTypeId)
        {
            // Stores the pushed id and at once reruns the permission walk, so enable states follow
            // the newly selected solution.
            cabinetSolutionTypeId = tempcabinetSolutionTypeId;
            UpdataConfigureControls();
        }


        /// <summary>
        /// 更新列表表头
        /// </summary>
        public void UpdateHeaderText(string chipName)
        {
            // The name is saved before anything else, so the adjusters called below and any later
            // language switch see the same chip.
            this.chipName = chipName;
            // Columns are addressed by position. The grid needs at least five columns for every
            // chip, and six for the names handled by OnlyShowSingleRegisterValueForSM16719;
            // otherwise indexing throws ArgumentOutOfRangeException.
            ObservableCollection<DataGridColumn> cols = register.Columns;
            // These shared flags are reset to Visible on every call because
            // OnlyShowSingleRegisterValueForSM16719 collapses them. Without the reset, a switch
            // from such a chip to another would leave them Collapsed.
            CommonConstValue.Instance.IsShowGreenColunm = Visibility.Visible;
            CommonConstValue.Instance.IsShowBlueColunm = Visibility.Visible;
            // Clears the header template and header styles that AddXColumnToDisplay installs for
            // Chip_XM11204G, so those headers do not carry over to the next chip shown.
            cols[1].HeaderTemplate = null;
            cols[2].HeaderStyle = null;
            cols[3].HeaderStyle = null;

            // Base headers come from one of three branches. Each branch also sets the visibility
            // of column 4, which these branches show only for Chip_NT27002S.
            if (chipName.Equals("Chip_NT27002S"))
            {
                cols[0].Header = "编号".GetLangStrEx("Cabinet_SerialNumber");
                cols[1].Header = "Port0";
                cols[2].Header = "Port1";
                cols[3].Header = "Port2";
                cols[4].Header = "Port3";
                cols[4].Visibility = Visibility.Visible;
            }
            else if (chipName.Equals("Chip_MBI5864") || chipName.Equals("Chip_MBI5762A_ND"))
            {
                cols[0].Header = "编号".GetLangStrEx("Cabinet_SerialNumber");
                cols[1].Header = "1";
                cols[2].Header = "2";
                cols[3].Header = "3";
                cols[4].Header = "4";
                cols[4].Visibility = Visibility.Collapsed;
            }
            else
            {
                // Default labels for every other chip: a serial number column and red, green and
                // blue chip columns, with the virtual red column hidden. The adjusters below may
                // replace them.
                cols[0].Header = "编号".GetLangStrEx("Cabinet_SerialNumber");
                cols[1].Header = "红芯片".GetLangStrEx("Cabinet_RedChip");
                cols[2].Header = "绿芯片".GetLangStrEx("Cabinet_GreenChip");
                cols[3].Header = "蓝芯片".GetLangStrEx("Cabinet_BlueChip");
                cols[4].Header = "虚拟红芯片".GetLangStrEx("Cabinet_VirtualRedChip");
                cols[4].Visibility = Visibility.Collapsed;
            }

            // Exact comparison, so only these two names show the real-time send panel.
            // AdjustTheTableHeaderForTbs5367 uses a substring test, so a name such as Chip_C4880
            // gets the bit headers while the panel stays collapsed.
            if (chipName.Equals("Chip_TBS5367") || chipName.Equals("Chip_TBS5367_ND"))
            {
                SetRealTimeSendVisibility(System.Windows.Visibility.Visible);
            }
            else
            {
                SetRealTimeSendVisibility(System.Windows.Visibility.Collapsed);
            }

            // Order matters: each adjuster acts only for its own chip names and overwrites what
            // the branches above set. For example, Chip_TBS5367_ND takes the default branch, and
            // then AdjustTheTableHeaderForTbs5367 replaces columns 1 to 3 with low, middle and
            // high bit headers.
            LineMapAndChEnAndCommonReg(cols);
            OnlyShowBlueProperty(cols);
            AdjustTheTableHeaderForTbs5367(cols);
            OnlyShowBlue2700Property(cols);
            AddXColumnToDisplay(cols);
            OnlyShowSingleRegisterValueForSM16719(cols);
            AdjustRegisterTableHeaderForC12048(cols);
        }

        /// <summary>
        /// Sets the real time send visibility.
        /// </summary>
        /// <param name="visibility">The visibility.</param>
        private void SetRealTimeSendVisibility(System.Windows.Visibility visibility)
        {
            this.realTimeSendPanel.Visibility = visibility;
        }

        public void Dispose()
        {
            // This removal stops language switches from reaching the control after disposal; the
            // handler would otherwise keep rebuilding headers for it.
            ConstValue.SwitchLanguage -= UpdateLanguage;
            if (DataContext != null)
            {
                viewModel.PropertyChanged -= PropertyChangedComplete;
                viewModel.ControlCreationRequested -= ControlCreationRequestedComplete;
            }
        }


        #region Helper
        /// <summary>
        /// Update Language
        /// </summary>
        private void UpdateLanguage()
        {
            // Headers hold localized text fetched when they were built, so they must be rebuilt
            // after a language change. Until the first UpdateHeaderText call there is no chip
            // name, and nothing is rebuilt.
            if (!string.IsNullOrEmpty(chipName))
            {
                UpdateHeaderText(chipName);
            }
        }

        private void ListBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The element under the mouse is looked up instead of being taken from the event
            // source. A click outside any ListBoxItem leaves ClickIndex unchanged.
            ListBoxItem container = UIHelper.GetElementUnderMouse<ListBoxItem>();
            if (container == null) return;

            // IndexFromContainer returns -1 when the container does not belong to this list, and
            // that value is passed to ClickIndex as is.
            int index = frequencyList.ItemContainerGenerator.IndexFromContainer(container);
            viewModel.ClickIndex = index;
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel input over text boxes, data grids and combo box items is left unhandled, so
            // those elements keep their own wheel behaviour.
            TextBox elementUnderMouse = UIHelper.GetElementUnderMouse<TextBox>();
            if (elementUnderMouse != null) { return; }

            DataGrid dataGrid = UIHelper.GetElementUnderMouse<DataGrid>();
            if (dataGrid != null) { return; }
            ComboBoxItem combobox = UIHelper.GetElementUnderMouse<ComboBoxItem>();
            if (combobox != null) { return; }

            var scroll = sender as ScrollViewer;
            // Only the outer viewer named main is scrolled by hand. For any other sender the event
            // passes through untouched.
            if (scroll != null && scroll.Name == "main")
            {
                // 判断 ComboBox是否打开，如果打开则返回，解决滚轮滑动时，触发union event
                if (UIHelper.FindVisualComboBoxOpen(scroll))
                {
                    return;
                }
                // Wheel delta is positive when the wheel rolls away from the user, so subtracting
                // it scrolls up. From offset 300, a delta of +120 gives 180 and a delta of -120
                // gives 420.
                var y = scroll.VerticalOffset - e.Delta;
                scroll.ScrollToVerticalOffset(y);
                // Marking the preview event handled stops the matching bubbling MouseWheel event,
                // so nothing else scrolls on the same notch.
                e.Handled = true;
            }
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The export button is collapsed only when the shared receiver card has a non-empty
            // chip list whose first entry implements IChipCommon. Otherwise the handler returns
            // early and leaves the button as it is. The handler runs both when the control becomes
            // visible and when it becomes hidden.
            CommonConstValue vm = CommonConstValue.Instance;

            ReceiverCard card = vm.ReceiverCardInstance;

            if (card.ChipList == null) { return; }
            if (!(card.ChipList.Count > 0)) { return; }
            IChipCommon chip = card.ChipList[0] as IChipCommon;
            if (chip == null) { return; }
            if (card.SelectChipModelIndex <= card.ChipList.Count - 1)
            {
                chip = card.ChipList[card.SelectChipModelIndex] as IChipCommon;
            }

            ExportFreqBtn.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Handles the SelectedCellsChanged event of the register control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectedCellsChangedEventArgs"/> instance containing the event data.</param>
        private void register_SelectedCellsChanged(object sender, System.Windows.Controls.SelectedCellsChangedEventArgs e)
        {
            // CurrentCell.Item is not a Register when no row is current or a non-data row has
            // focus. In that case IndexRow becomes -1.
            Register register = this.register.CurrentCell.Item as Register;
            if (register != null)
            {
                // IndexOf gives -1 if the register is not in the view model's Registers
                // collection.
                viewModel.IndexRow = this.viewModel.Registers.IndexOf(register);
                // The column is identified by its SortMemberPath rather than its header, because
                // UpdateHeaderText rewrites headers for each chip and each language.
                string sortPath = this.register.CurrentCell.Column.SortMemberPath;
                if (sortPath == "R")
                {
                    // IndexCol values 0, 1 and 2 stand for the R, G and B properties of the
                    // Register. The current value and its description are copied with the index.
                    viewModel.IndexCol = 0;
                    viewModel.CurItem = register.R;
                    viewModel.DescInfo = register.RDesc;
                }
                else if (sortPath == "G")
                {
                    viewModel.IndexCol = 1;
                    viewModel.CurItem = register.G;
                    viewModel.DescInfo = register.GDesc;
                }
                else if (sortPath == "B")
                {
                    viewModel.IndexCol = 2;
                    viewModel.CurItem = register.B;
                    viewModel.DescInfo = register.BDesc;
                }
                else
                {
                    // Any other column, such as the serial number, sets IndexCol to -1 but leaves
                    // CurItem and DescInfo holding the values from the previous cell.
                    viewModel.IndexCol = -1;
                }
            }
            else
            {
                viewModel.IndexRow = -1;
            }
        }

        private void PropertyChangedComplete(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// LX55003 列表名称
        /// </summary>
        private void LineMapAndChEnAndCommonReg(ObservableCollection<DataGridColumn> cols)
        {
            // Only Chip_LX55003 is relabelled here. Column 4 is made visible with an ADDR[6:0]
            // header sized to its content.
            if (chipName.Equals("Chip_LX55003"))
            {
                cols[0].Header = "No".GetLangStrEx("Cabinet_LX55003_No");
                cols[1].Header = "芯片1".GetLangStrEx("Cabinet_LX55003_ChipOne");
                cols[2].Header = "芯片2".GetLangStrEx("Cabinet_LX55003_ChipTwo");
                cols[3].Header = "芯片3".GetLangStrEx("Cabinet_LX55003_ChipThree");
                cols[4].Header = "ADDR[6:0]";
                cols[4].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[4].Visibility = Visibility.Visible;
                // Headers 1 to 3 are first set as strings and then replaced by trimming
                // TextBlocks. The ToolTip reads the string just assigned, so the string
                // assignments above must stay before these. A long name shows an ellipsis, with
                // the full text on hover.
                cols[3].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[3].Header.ToString(),
                    Text = "芯片3".GetLangStrEx("Cabinet_LX55003_ChipThree")
                };

                cols[2].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[2].Header.ToString(),
                    Text = "芯片2".GetLangStrEx("Cabinet_LX55003_ChipTwo")
                };

                cols[1].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[1].Header.ToString(),
                    Text = "芯片1".GetLangStrEx("Cabinet_LX55003_ChipOne")
                };

            }
        }

        /// <summary>
        /// GroupBox typeof(UC_CurrentGain)不是这个控件时，把这个控件下的子孙元素设为可编辑状态
        /// </summary>
        /// <param name="parent"></param>
        private void ConfigureUC_CurrentGainControls(DependencyObject parent)
        {
            // Depth-first walk for gain-only editing. Containers are enabled so that enabled
            // descendants are not greyed out by a disabled parent. UC_CurrentGain and the two gain
            // group boxes are enabled and not entered, and every other UIElement is disabled.
            int count = VisualTreeHelper.GetChildrenCount(parent);

            // typeof(UC_CurrentGain)深入查找
            ContentPresenter contentPresenter = parent as ContentPresenter;
            // For a ContentPresenter or ContentControl with element content, the walk continues
            // into that content and returns. The parent's own visual children, such as its
            // template parts, are not visited on this call.
            if (contentPresenter != null && contentPresenter.Content is DependencyObject)
            {
                ConfigureUC_CurrentGainControls(contentPresenter.Content as DependencyObject);
                return;
            }

            // typeof(UC_CurrentGain)深入查找
            ContentControl contentControl = parent as ContentControl;
            if (contentControl != null && contentControl.Content is DependencyObject)
            {
                ConfigureUC_CurrentGainControls(contentControl.Content as DependencyObject);
                return;
            }

            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // vv decides whether the walk descends into this child. Branches that set it to
                // false leave everything below that child untouched.
                bool vv = true;

                // Checked before the generic UserControl branch. That branch would otherwise also
                // match a UC_CurrentGain, enable it and walk into it.
                if (child is UC_CurrentGain)
                {
                    ((UserControl)child).IsEnabled = true;
                    vv = false;
                }
                else
                {
                    if (child is Panel)
                    {
                        ((Panel)child).IsEnabled = true;
                    }
                    else if (child is ScrollViewer)
                    {
                        ((ScrollViewer)child).IsEnabled = true;
                    }
                    else if (child is ScrollBar)
                    {
                        ((ScrollBar)child).IsEnabled = true;
                    }
                    else if (child is Thumb)
                    {
                        ((Thumb)child).IsEnabled = true;
                        vv = false;
                    }
                    else if (child is ListBox && ((ListBox)child).Name == "frequencyList")
                    {
                        ((ListBox)child).IsEnabled = true;
                        // Only the list named frequencyList stays usable, and its items are not
                        // entered. Any other ListBox falls through to the last branch and is
                        // disabled.
                        vv = false;
                    }
                    else if (child is DataGrid)
                    {
                        ((DataGrid)child).IsEnabled = true;
                    }
                    else if (child is Border)
                    {
                        ((Border)child).IsEnabled = true;
                    }
                    else if (child is ContentPresenter)
                    {
                        ((ContentPresenter)child).IsEnabled = true;
                    }
                    else if (child is NovaButton && ((NovaButton)child).Name == "FreqSendBtn")
                    {
                        ((NovaButton)child).IsEnabled = true;
                    }
                    else if (child is UserControl)
                    {
                        ((UserControl)child).IsEnabled = true;
                    }
                    else if (child is GroupBox)
                    {
                        ((GroupBox)child).IsEnabled = true;
                        // 仅开放 亮度Gain这个GroupBox下逻辑计算 ucCurrentBrightness 可进行编辑
                        if (((GroupBox)child).Name == "GainPermissions" || ((GroupBox)child).Name == "BadPointGainPermissions")
                        {
                            // Stopping here leaves the contents of the two gain group boxes with
                            // whatever IsEnabled they already had. Only the box itself is enabled.
                            vv = false;
                        }
                    }
                    else if (child is UIElement)
                    {
                        ((UIElement)child).IsEnabled = false;
                    }
                }

                // 这个if 放在最后
                if ((child is Visual || child is Visual3D) && vv && !(child is TextBlock))
                {
                    // depth-first recursion
                    ConfigureUC_CurrentGainControls(child);
                }
            }
        }

        /// <summary>
        /// 把这个控件下的子孙元素设为可编辑状态
        /// </summary>
        /// <param name="parent"></param>
        private void ConfigureALLControls(DependencyObject parent)
        {
            // Enables every element it reaches. Unlike the gain-only walk, it does not return
            // after entering the content of a ContentPresenter or ContentControl, so the parent's
            // visual children are walked too, and TextBlocks are entered as well.
            int count = VisualTreeHelper.GetChildrenCount(parent);

            // 导致可以编辑 ，而不应该编辑的状态还是有效的。
            ContentPresenter contentPresenter = parent as ContentPresenter;
            if (contentPresenter != null && contentPresenter.Content is DependencyObject)
            {
                ConfigureALLControls(contentPresenter.Content as DependencyObject);
            }
            // 导致可以编辑 ，而不应该编辑的状态还是有效的。
            ContentControl contentControl = parent as ContentControl;
            if (contentControl != null && contentControl.Content is DependencyObject)
            {
                ConfigureALLControls(contentControl.Content as DependencyObject);
            }

            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                bool vv = true;

                if (child is Panel)
                {
                    ((Panel)child).IsEnabled = true;
                }
                else if (child is ScrollViewer)
                {
                    ((ScrollViewer)child).IsEnabled = true;
                }
                else if (child is ScrollBar)
                {
                    ((ScrollBar)child).IsEnabled = true;
                }
                else if (child is Thumb)
                {
                    ((Thumb)child).IsEnabled = true;
                }
                else if (child is ListBox && ((ListBox)child).Name == "frequencyList")
                {
                    ((ListBox)child).IsEnabled = true;
                    // frequencyList itself is enabled, but its item containers are not entered, so
                    // their IsEnabled stays as it was.
                    vv = false;
                }
                else if (child is DataGrid)
                {
                    ((DataGrid)child).IsEnabled = true;
                }
                else if (child is Border)
                {
                    ((Border)child).IsEnabled = true;
                }
                else if (child is ContentPresenter)
                {
                    ((ContentPresenter)child).IsEnabled = true;
                }
                else if (child is NovaButton && ((NovaButton)child).Name == "FreqSendBtn")
                {
                    ((NovaButton)child).IsEnabled = true;
                }
                else if (child is UserControl)
                {
                    ((UserControl)child).IsEnabled = true;
                }
                else if (child is GroupBox)
                {
                    ((GroupBox)child).IsEnabled = true;
                }
                else if (child is UIElement)
                {
                    ((UIElement)child).IsEnabled = true;
                }

                if ((child is Visual || child is Visual3D) && vv)
                {
                    // depth-first recursion
                    ConfigureALLControls(child);
                }
            }
        }

        /// <summary>
        /// Handles the Loaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // 首次加载界面时，调用
            if (FuncPermissionManager.Instance.IsFirstUpDateConfigureUI)
            {
                // The flag lives on FuncPermissionManager.Instance, and UpdataConfigureControls
                // clears it. Only a Loaded event that comes while the flag is still set runs the
                // walk. After that, updates come from messenger pushes or direct calls.
                UpdataConfigureControls();
            }
        }

        /// <summary>
        /// Updatas the configure controls.
        /// </summary>
        public void UpdataConfigureControls()
        {
            // Takes the solution id from FuncPermissionManager, replacing any id stored by
            // SetcabinetSolutionTypeId. It then asks for the debug permission with an unknown
            // cabinet type.
            cabinetSolutionTypeId = FuncPermissionManager.Instance.TempCabinetALLSolution;
            CabDebuggEffectsPermission = FuncPermissionManager.Instance.GetCabinetSolutionDebugPermission(cabinetSolutionTypeId, CabinetType.UnKnownCabinetType);

            // A role that lacks this solution, or any permission other than the two handled
            // values, leaves the tree's IsEnabled states as they are.
            if (FuncPermissionManager.Instance.IsCurrentRoleContainsSolution(cabinetSolutionTypeId))
            {
                if (CabDebuggEffectsPermission == CabDebuggEffectsPermissionsEnum.OnlyGainEditPermission)
                {
                    ConfigureUC_CurrentGainControls(this);
                }
                else if (CabDebuggEffectsPermission == CabDebuggEffectsPermissionsEnum.EditAllCtrlPermission)
                {
                    ConfigureALLControls(this);
                }
            }
            // Cleared whether or not a walk ran, so UserControl_Loaded does not repeat it.
            FuncPermissionManager.Instance.IsFirstUpDateConfigureUI = false;
        }

        /// <summary>
        /// 获取G值面板的Gain值
        /// </summary>
        /// <returns></returns>
        public GainValue GetGainValue()
        {
            // A new GainValue is created on each call. Fields whose controls are not found keep
            // GainValue's defaults. The recursive overload writes into this field, so the field
            // must be assigned before that overload runs.
            gainParameter = new GainValue();
            GetGainValue(this);
            return gainParameter;
        }

        /// <summary>
        /// Result buffer for the recursive read. It is public and replaced on every GetGainValue
        /// call, so a caller holding an earlier reference keeps the earlier values.
        /// </summary>
        public GainValue gainParameter;
        private void GetGainValue(DependencyObject parent)
        {
            // Depth-first search for gain sources. A UC_CurrentGain or a group box named
            // GainPermissions or BadPointGainPermissions fills fields and stops descent there;
            // other elements are only walked. For ContentPresenter and ContentControl parents, the
            // content is walked and then the visual children as well.
            int count = VisualTreeHelper.GetChildrenCount(parent);

            // Gain Access modification
            ContentPresenter contentPresenter = parent as ContentPresenter;
            if (contentPresenter != null && contentPresenter.Content is DependencyObject)
            {
                GetGainValue(contentPresenter.Content as DependencyObject);
            }
            // Gain Access modification
            ContentControl contentControl = parent as ContentControl;
            if (contentControl != null && contentControl.Content is DependencyObject)
            {
                GetGainValue(contentControl.Content as DependencyObject);
            }

            for (int i = 0; i < count; i++)
            {
                bool vv = true;
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is UC_CurrentGain)
                {
                    vv = false;
                    UC_CurrentGain UCgain = child as UC_CurrentGain;

                    if (UCgain != null)
                    {
                        // GainType is overwritten by whichever source is read last in walk order:
                        // BadGainType here, NormalGainType in the group box branches.
                        gainParameter.GainType = GainType.BadGainType;
                        // A GainTag of GainBad sends the values to the Bad fields. Any other tag,
                        // or no tag, fills the normal fields.
                        if (UCgain.GainTag != null && UCgain.GainTag.ToString() == "GainBad")
                        {
                            gainParameter.GainRBad = UCgain.RCurrentGain;
                            gainParameter.GainRPBad = UCgain.RCurrentGainP;
                            gainParameter.GainGBad = UCgain.GCurrentGain;
                            gainParameter.GainGPBad = UCgain.GCurrentGainP;
                            gainParameter.GainBBad = UCgain.BCurrentGain;
                            gainParameter.GainBPBad = UCgain.BCurrentGainP;
                        }
                        else
                        {
                            gainParameter.GainR = UCgain.RCurrentGain;
                            gainParameter.GainRP = UCgain.RCurrentGainP;
                            gainParameter.GainG = UCgain.GCurrentGain;
                            gainParameter.GainGP = UCgain.GCurrentGainP;
                            gainParameter.GainB = UCgain.BCurrentGain;
                            gainParameter.GainBP = UCgain.BCurrentGainP;
                        }
                    }
                }
                else if (child is GroupBox)
                {
                    var GroupControl = child as GroupBox;
                    if (GroupControl != null)
                    {
                        // 仅开放 亮度Gain这个GroupBox下逻辑计算 ucCurrentBrightness 可进行编辑
                        if (GroupControl.Name == "GainPermissions")
                        {
                            vv = false;
                            // Only a Grid as the group box's direct content is read. Any other
                            // content type leaves the gain fields untouched.
                            System.Windows.Controls.Grid grid = GroupControl.Content as System.Windows.Controls.Grid;
                            if (grid != null)
                            {
                                // Children covers only the Grid's direct children. The slider and
                                // number field searches below go through the whole visual subtree
                                // of the Grid.
                                var novaGains = grid.Children.OfType<NovaGain>();
                                foreach (NovaGain NG in novaGains)
                                {
                                    gainParameter.GainType = GainType.NormalGainType;
                                    // ColorTitle R, G or B picks the channel. A NovaGain with any
                                    // other title still sets GainType but fills no value.
                                    if (NG.ColorTitle == "R")
                                    {
                                        gainParameter.GainR = NG.CurrentGain;
                                        gainParameter.GainRP = NG.CurrentGainP;
                                    }
                                    if (NG.ColorTitle == "G")
                                    {
                                        gainParameter.GainG = NG.CurrentGain;
                                        gainParameter.GainGP = NG.CurrentGainP;
                                    }
                                    if (NG.ColorTitle == "B")
                                    {
                                        gainParameter.GainB = NG.CurrentGain;
                                        gainParameter.GainBP = NG.CurrentGainP;
                                    }
                                }
                                // Sliders are read after the NovaGain controls, so for the same
                                // channel the slider value wins. If the R NovaGain reports 80 and
                                // a slider tagged R shows 90, GainR ends as 90.
                                List<Slider> slider01 = this.FindVisualChildren<Slider>(grid);
                                if (slider01.Count > 0)
                                {
                                    foreach (Slider ss in slider01)
                                    {
                                        gainParameter.GainType = GainType.NormalGainType;
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            gainParameter.GainR = ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            gainParameter.GainG = ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            gainParameter.GainB = ss.Value;
                                        }
                                    }
                                }
                                // Number fields tagged R, G or B supply GainRP, GainGP and GainBP.
                                // They are read last, so they override the values taken from the
                                // NovaGain controls.
                                List<NovaNumberField> novaNumberFields = this.FindVisualChildren<NovaNumberField>(grid);
                                if (novaNumberFields.Count > 0)
                                {
                                    foreach (NovaNumberField ss in novaNumberFields)
                                    {
                                        gainParameter.GainType = GainType.NormalGainType;
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            gainParameter.GainRP = (double)ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            gainParameter.GainGP = (double)ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            gainParameter.GainBP = (double)ss.Value;
                                        }
                                    }
                                }
                            }
                        }
                        // Same reading as the GainPermissions branch, but into the Bad fields.
                        // GainType is still set to NormalGainType here.
                        if (GroupControl.Name == "BadPointGainPermissions")
                        {
                            vv = false;
                            System.Windows.Controls.Grid grid = GroupControl.Content as System.Windows.Controls.Grid;
                            if (grid != null)
                            {
                                var novaGains = grid.Children.OfType<NovaGain>();
                                foreach (NovaGain NG in novaGains)
                                {
                                    gainParameter.GainType = GainType.NormalGainType;
                                    if (NG.ColorTitle == "R")
                                    {
                                        gainParameter.GainRBad = NG.CurrentGain;
                                        gainParameter.GainRPBad = NG.CurrentGainP;
                                    }
                                    if (NG.ColorTitle == "G")
                                    {
                                        gainParameter.GainGBad = NG.CurrentGain;
                                        gainParameter.GainGPBad = NG.CurrentGainP;
                                    }
                                    if (NG.ColorTitle == "B")
                                    {
                                        gainParameter.GainBBad = NG.CurrentGain;
                                        gainParameter.GainBPBad = NG.CurrentGainP;
                                    }
                                }
                                List<Slider> slider01 = this.FindVisualChildren<Slider>(grid);
                                if (slider01.Count > 0)
                                {
                                    foreach (Slider ss in slider01)
                                    {
                                        gainParameter.GainType = GainType.NormalGainType;
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            // Slider values overwrite the Bad values read from the
                                            // NovaGain controls just above, as in the normal
                                            // group.
                                            gainParameter.GainRBad = (double)ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            gainParameter.GainGBad = (double)ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            gainParameter.GainBBad = (double)ss.Value;
                                        }
                                    }
                                }
                                List<NovaNumberField> novaNumberFields = this.FindVisualChildren<NovaNumberField>(grid);
                                if (novaNumberFields.Count > 0)
                                {
                                    foreach (NovaNumberField ss in novaNumberFields)
                                    {
                                        gainParameter.GainType = GainType.NormalGainType;
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            gainParameter.GainRPBad = (double)ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            gainParameter.GainGPBad = (double)ss.Value;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            gainParameter.GainBPBad = (double)ss.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Descent continues only into visual children that no branch above has claimed.
                if ((child is Visual || child is Visual3D) && vv)
                {
                    GetGainValue(child);
                }
            }
        }

        /// <summary>
        /// 设置G值面板的Gain 值
        /// </summary>
        /// <param name="gainValue"></param>
        public void SetGainValue(GainValue gainValue)
        {
            // Pushes one GainValue into every gain source the walk finds, using the same walk
            // shape as GetGainValue.
            SetGainValue(gainValue, this);
        }

        /// <summary>
        /// For ContentPresenter and ContentControl parents, the content is written first and then
        /// the visual children are walked as well, so a control reached both ways receives the same
        /// values twice.
        /// </summary>
        private void SetGainValue(GainValue gainValue, DependencyObject parent)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);

            // Gain Access modification
            ContentPresenter contentPresenter = parent as ContentPresenter;
            if (contentPresenter != null && contentPresenter.Content is DependencyObject)
            {
                SetGainValue(gainValue, contentPresenter.Content as DependencyObject);
            }
            // Gain Access modification
            ContentControl contentControl = parent as ContentControl;
            if (contentControl != null && contentControl.Content is DependencyObject)
            {
                SetGainValue(gainValue, contentControl.Content as DependencyObject);
            }

            for (int i = 0; i < count; i++)
            {
                bool vv = true;
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is UC_CurrentGain)
                {
                    UC_CurrentGain UCgain = child as UC_CurrentGain; vv = false;

                    if (UCgain != null)
                    {
                        // This writes BadGainType onto the caller's GainValue, so the argument's
                        // GainType changes whenever a UC_CurrentGain is present.
                        gainValue.GainType = GainType.BadGainType;
                        if (UCgain.GainTag != null && UCgain.GainTag.ToString() == "GainBad")
                        {
                            // The int casts truncate toward zero, so a GainRBad of 87.6 becomes
                            // 87. The P values are passed through unconverted.
                            UCgain.RCurrentGain = (int)gainValue.GainRBad;
                            UCgain.RCurrentGainP = gainValue.GainRPBad;
                            UCgain.GCurrentGain = (int)gainValue.GainGBad;
                            UCgain.GCurrentGainP = gainValue.GainGPBad;
                            UCgain.BCurrentGain = (int)gainValue.GainBBad;
                            UCgain.BCurrentGainP = gainValue.GainBPBad;
                        }
                        else
                        {
                            UCgain.RCurrentGain = (int)gainValue.GainR;
                            UCgain.RCurrentGainP = gainValue.GainRP;
                            UCgain.GCurrentGain = (int)gainValue.GainG;
                            UCgain.GCurrentGainP = gainValue.GainGP;
                            UCgain.BCurrentGain = (int)gainValue.GainB;
                            UCgain.BCurrentGainP = gainValue.GainBP;
                        }
                    }
                }
                else if (child is GroupBox)
                {
                    var GroupControl = child as GroupBox;
                    if (GroupControl != null)
                    {
                        // 仅开放 亮度Gain这个GroupBox下逻辑计算 ucCurrentBrightness 可进行编辑
                        if (GroupControl.Name == "GainPermissions")
                        {
                            vv = false;
                            System.Windows.Controls.Grid grid = GroupControl.Content as System.Windows.Controls.Grid;
                            if (grid != null)
                            {
                                var novaGains = grid.Children.OfType<NovaGain>();
                                foreach (NovaGain NG in novaGains)
                                {
                                    if (NG.ColorTitle == "R")
                                    {
                                        // NovaGain.CurrentGain gets the truncated integer, while
                                        // CurrentGainP gets the raw value.
                                        NG.CurrentGain = (int)gainValue.GainR;
                                        NG.CurrentGainP = gainValue.GainRP;
                                    }
                                    if (NG.ColorTitle == "G")
                                    {
                                        NG.CurrentGain = (int)gainValue.GainG;
                                        NG.CurrentGainP = gainValue.GainGP;
                                    }
                                    if (NG.ColorTitle == "B")
                                    {
                                        NG.CurrentGain = (int)gainValue.GainB;
                                        NG.CurrentGainP = gainValue.GainBP;
                                    }
                                }
                                // Sliders are set after the NovaGain controls from the same
                                // values, and receive only whole numbers because of the int cast.
                                List<Slider> slider01 = this.FindVisualChildren<Slider>(grid);
                                if (slider01.Count > 0)
                                {
                                    foreach (Slider ss in slider01)
                                    {
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            ss.Value = (int)gainValue.GainR;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            ss.Value = (int)gainValue.GainG;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            ss.Value = (int)gainValue.GainB;
                                        }
                                    }
                                }
                                // Number fields receive the P values truncated to int, so a GainRP
                                // of 12.9 becomes 12. NovaGain.CurrentGainP above received 12.9.
                                List<NovaNumberField> novaNumberFields = this.FindVisualChildren<NovaNumberField>(grid);
                                if (novaNumberFields.Count > 0)
                                {
                                    foreach (NovaNumberField ss in novaNumberFields)
                                    {
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            ss.Value = (int)gainValue.GainRP;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            ss.Value = (int)gainValue.GainGP;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            ss.Value = (int)gainValue.GainBP;
                                        }
                                    }
                                }
                            }
                        }
                        // Mirror of the GainPermissions branch, using the Bad fields as the
                        // source.
                        if (GroupControl.Name == "BadPointGainPermissions")
                        {
                            vv = false;
                            System.Windows.Controls.Grid grid = GroupControl.Content as System.Windows.Controls.Grid;
                            if (grid != null)
                            {
                                var novaGains = grid.Children.OfType<NovaGain>();
                                foreach (NovaGain NG in novaGains)
                                {
                                    if (NG.ColorTitle == "R")
                                    {
                                        NG.CurrentGain = (int)gainValue.GainRBad;
                                        NG.CurrentGainP = gainValue.GainRPBad;
                                    }
                                    if (NG.ColorTitle == "G")
                                    {
                                        NG.CurrentGain = (int)gainValue.GainGBad;
                                        NG.CurrentGainP = gainValue.GainGPBad;
                                    }
                                    if (NG.ColorTitle == "B")
                                    {
                                        NG.CurrentGain = (int)gainValue.GainBBad;
                                        NG.CurrentGainP = gainValue.GainBPBad;
                                    }
                                }
                                List<Slider> slider01 = this.FindVisualChildren<Slider>(grid);
                                if (slider01.Count > 0)
                                {
                                    foreach (Slider ss in slider01)
                                    {
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            ss.Value = (int)gainValue.GainRBad;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            ss.Value = (int)gainValue.GainGBad;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            ss.Value = (int)gainValue.GainBBad;
                                        }
                                    }
                                }
                                List<NovaNumberField> novaNumberFields = this.FindVisualChildren<NovaNumberField>(grid);
                                if (novaNumberFields.Count > 0)
                                {
                                    foreach (NovaNumberField ss in novaNumberFields)
                                    {
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "R")
                                        {
                                            ss.Value = (int)gainValue.GainRPBad;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "G")
                                        {
                                            ss.Value = (int)gainValue.GainGPBad;
                                        }
                                        if ((ss).Tag != null && (ss).Tag.ToString() == "B")
                                        {
                                            ss.Value = (int)gainValue.GainBPBad;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if ((child is Visual || child is Visual3D) && vv)
                {
                    // depth-first recursion
                    SetGainValue(gainValue, child);
                }
            }
        }

        /// <summary>
        /// 查找子元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <returns></returns>
        public List<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            // Returns every descendant of type T in depth-first pre-order, following visual
            // children only. The parent itself is never included, and a null parent yields an
            // empty list.
            List<T> tList = new List<T>();
            if (parent == null)
            {
                return tList;
            }
            else
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                    T t = child as T;
                    if (t != null)
                    {
                        tList.Add(t);
                    }
                    // Matches nested inside other matches are also added, so a T inside a T
                    // appears right after its ancestor.
                    tList.AddRange(FindVisualChildren<T>(child));
                }
            }
            return tList;
        }

        /// <summary>
        /// 查找子元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static IEnumerable<T> FindVisualChildren1<T>(DependencyObject parent)
        where T : DependencyObject
        {
            // Lazy, static variant. Besides visual children, it also follows ContentControl
            // content and the generated containers of ItemsControl items. An element reachable by
            // more than one of these routes can be yielded more than once.
            if (parent != null)
            {
                int count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                    if (child is T)
                    {
                        yield return (T)child;
                    }
                    foreach (T childOfChild in FindVisualChildren1<T>(child))
                    {
                        yield return childOfChild;
                    }
                    ContentControl contentControl = child as ContentControl;
                    if (contentControl != null && contentControl.Content is DependencyObject)
                    {
                        ContentControl contentControl2 = (ContentControl)child;
                        DependencyObject dependencyObject = (DependencyObject)contentControl2.Content;
                        foreach (T childOfChild in UC_FrequencyContent.FindVisualChildren1<T>(dependencyObject))
                        {
                            yield return childOfChild;
                        }
                    }
                    ItemsControl itemsControl = child as ItemsControl;
                    if (itemsControl != null)
                    {
                        foreach (object obj in itemsControl.Items)
                        {
                            // ContainerFromItem returns null for items whose container has not
                            // been generated, and those items are skipped.
                            DependencyObject dependencyObject = itemsControl.ItemContainerGenerator.ContainerFromItem(obj);
                            if (dependencyObject != null)
                            {
                                foreach (T childOfChild in UC_FrequencyContent.FindVisualChildren1<T>(dependencyObject))
                                {
                                    yield return childOfChild;
                                }
                            }
                        }
                    }
                }
            }
            yield break;
        }
        #endregion

        /// <summary>
        /// 重新调整表头，对于该工程来说。
        /// </summary>
        /// <param name="cols"></param>
        private void AdjustTheTableHeaderForTbs5367(ObservableCollection<DataGridColumn> cols)
        {
            // Regex.IsMatch works as a substring test here, so any chip name containing TBS5367 or
            // C4880 matches, including Chip_TBS5367_ND. Columns 1 to 3 become low, middle and high
            // bit headers, and column 4 is hidden.
            if (Regex.IsMatch(chipName, "TBS5367") || Regex.IsMatch(chipName, "C4880"))
            {
                cols[0].Header = "编号".GetLangStrEx("Cabinet_SerialNumber");
                cols[1].Header = "低比特位（左高右低）".GetLangStrEx("label_LowBit");
                cols[2].Header = "中比特位（左高右低）".GetLangStrEx("label_MiddleBit");
                cols[3].Header = "高比特位（左高右低）".GetLangStrEx("label_HighBit");
                cols[4].Visibility = Visibility.Collapsed;

                // As in LineMapAndChEnAndCommonReg, each string header set just above becomes the
                // tooltip of a trimming TextBlock, so the string assignments must come first.
                cols[3].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[3].Header.ToString(),
                    Text = "高比特位（左高右低）".GetLangStrEx("label_HighBit")
                };

                cols[2].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[2].Header.ToString(),
                    Text = "中比特位（左高右低）".GetLangStrEx("label_MiddleBit")
                };

                cols[1].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[1].Header.ToString(),
                    Text = "低比特位（左高右低）".GetLangStrEx("label_LowBit")
                };
            }
        }


        /// <summary>
        /// To handle ControlCreationRequestedComplete.
        /// </summary>
        /// <param name="control">This is control.</param>
        private void ControlCreationRequestedComplete(FrameworkElement control)
        {
            // Only NovaNumberField instances are restyled. Every other control keeps its own
            // style.
            if (!(control is NovaNumberField))
            {
                return;
            }

            // FindResource throws when the key cannot be found. The null check covers only a
            // resource under that key that is not a Style.
            var style = this.FindResource("NovaNumberFieldEx") as Style;
            if (style != null)
            {
                control.Style = style;
            }
        }

        #region Only show blue property.
        /// <summary>
        /// To handle OnlyShowBlueProperty.
        /// TBS5312
        /// </summary>
        /// <param name="cols">This is cols.</param>
        private void OnlyShowBlueProperty(ObservableCollection<DataGridColumn> cols)
        {
            // Chip_TBS5312 keeps the serial column and turns column 3 into a register-value
            // column, both sized to content. Columns 1, 2 and 4 are hidden.
            if (chipName.Equals("Chip_TBS5312"))
            {
                cols[0].Header = "No".GetLangStrEx("Cabinet_LX55003_No");
                cols[0].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[3].Header = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg");
                cols[3].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[3].Header.ToString(),
                    Text = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg")
                };
                cols[3].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[4].Visibility = Visibility.Collapsed;
                cols[1].Visibility = Visibility.Collapsed;
                cols[2].Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        /// <summary>
        /// 调整C12048表头显示
        /// </summary>
        private void AdjustRegisterTableHeaderForC12048(ObservableCollection<DataGridColumn> cols)
        {
            // Runs last in UpdateHeaderText and only for Chip_C12048. Column 0 keeps its header
            // from the base branch, and column 4 keeps the visibility set there.
            if (!chipName.Equals("Chip_C12048"))
            {
                return;
            }
            // Each text is looked up once and used for both the text and the tooltip, so unlike
            // the other adjusters no string header has to be set first.
            string address = "地址".GetLangStrEx("Cabinet_Addr");
            string registerValue = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg");
            cols[1].Visibility = Visibility.Collapsed;
            cols[2].Header = new TextBlock()
            {
                TextTrimming = TextTrimming.CharacterEllipsis,
                ToolTip = address,
                Text = address
            };
            cols[3].Header = new TextBlock()
            {
                TextTrimming = TextTrimming.CharacterEllipsis,
                ToolTip = registerValue,
                Text = registerValue
            };
        }

        /// <summary>
        /// 调整BX2700表头显示
        /// </summary>
        private void OnlyShowBlue2700Property(ObservableCollection<DataGridColumn> cols)
        {
            // Chip_BX2700 shows only the serial column and column 1 as register values, both sized
            // to content.
            if (chipName.Equals("Chip_BX2700"))
            {
                cols[0].Header = "No".GetLangStrEx("Cabinet_BX2700_No");
                cols[0].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[1].Header = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg");
                cols[1].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg"),
                    Text = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg")
                };
                cols[1].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[4].Visibility = Visibility.Collapsed;
                cols[3].Visibility = Visibility.Collapsed;
                cols[2].Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 仅仅显示寄存器的值的情况。
        /// </summary>
        /// <param name="cols"></param>
        private void OnlyShowSingleRegisterValueForSM16719(ObservableCollection<DataGridColumn> cols)
        {
            // Exact matches, which is why both prefixed and bare names are listed: SM16719 and
            // Chip_SM16719 match, while a longer name such as Chip_SM16719A would not.
            var niceNames = new List<string> { "SM16719", "Chip_SM16719", "CFD3128", "Chip_CFD3128", "Chip_CFD656A" };
            // 检测查找该芯片是否是有工程自定义的判定方案。
            if (niceNames.Contains(chipName))
            {
                cols[0].Header = "编号".GetLangStrEx("Cabinet_SerialNumber");
                cols[1].Header = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg");
                cols[1].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = cols[1].Header.ToString(),
                    Text = "寄存器值".GetLangStrEx("chip_GlobalOnlyShowBlueReg")
                };
                // The shared column flags are collapsed here and set back to Visible at the start
                // of the next UpdateHeaderText call.
                CommonConstValue.Instance.IsShowBlueColunm = Visibility.Collapsed;
                CommonConstValue.Instance.IsShowGreenColunm = Visibility.Collapsed;
                // Columns 2 to 5 get zero width as well as Collapsed. This is the only method that
                // touches column 5, so the grid needs six columns for these chips.
                cols[2].Width = 0;
                cols[3].Width = 0;
                cols[4].Width = 0;
                cols[5].Width = 0;
                cols[2].Visibility = Visibility.Collapsed;
                cols[3].Visibility = Visibility.Collapsed;
                cols[4].Visibility = Visibility.Collapsed;
                cols[5].Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 仅仅显示Green列
        /// </summary>
        /// <param name="cols"></param>
        private void AddXColumnToDisplay(ObservableCollection<DataGridColumn> cols)
        {
            // For Chip_XM11204G, column 1 carries a centred global-register header, and columns 2
            // and 3 have no visible header.
            if (chipName.Equals("Chip_XM11204G"))
            {
                string regStr = "全局寄存器".GetLangStrEx("chip_XMGlobalReg");
                cols[0].Header = "编号".GetLangStrEx("Cabinet_SerialNumber");
                cols[2].Header = null;
                cols[3].Header = null;
                cols[1].Header = new TextBlock()
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = regStr,
                    Text = regStr,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                // One header style, shared by columns 2 and 3, empties and collapses their
                // headers. UpdateHeaderText clears these styles on its next call.
                Style cellStyle = new Style(typeof(DataGridColumnHeader));
                cellStyle.Setters.Add(new Setter(ContentControl.ContentProperty, ""));
                cellStyle.Setters.Add(new Setter(Control.VisibilityProperty, Visibility.Collapsed));
                cols[2].HeaderStyle = cellStyle;
                cols[3].HeaderStyle = cellStyle;
                // The template draws regStr in its own TextBlock, so column 1's header text comes
                // from the template rather than from Header. UpdateHeaderText clears the template
                // for other chips.
                DataTemplate headerTemplate = new DataTemplate(typeof(DataGridColumnHeader));
                FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
                textBlockFactory.SetValue(TextBlock.TextProperty, regStr);
                textBlockFactory.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                textBlockFactory.SetValue(ToolTipProperty, regStr);
                textBlockFactory.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
                headerTemplate.VisualTree = textBlockFactory;
                cols[1].HeaderTemplate = headerTemplate;
                cols[1].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[2].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[3].Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                cols[4].Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 输入16进制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Same three arguments as TextBox_PreviewKeyDown, so typed text and key presses are
            // checked against one set of limits. 0xFFFF is the largest four-digit hexadecimal
            // value.
            HexInputValidationHelper.PreviewTextInput(sender, e, 4, 0b0, 0xFFFF);
        }

        /// <summary>
        /// 限制输入字符长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Must stay in step with TextBox_PreviewTextInput. If one call's arguments change,
            // typed input and key handling would apply different limits.
            HexInputValidationHelper.PreviewKeyDown(sender, e, 4, 0b0, 0xFFFF);
        }
    }
}
