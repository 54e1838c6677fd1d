/*
 * A WinForms user control, exported through MEF as a UC_ChipExtendBase, that edits the extended
 * settings of a scan board whose chip property is a ChipRT5977RGBVExtendProperty. The host assigns
 * ScanBdProp, which clones the chip property into the working copy _extendProperty. On Load, the
 * control fills its lists, current gains and register grid from that copy and shows the normal or
 * advanced panel. SaveDataParam reads the active panel back into the copy, and reading ScanBdProp
 * writes the copy into the board's chip object, so the setter must run before Load and
 * SaveDataParam before the getter.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Common;
    using ChipDataClass;
    using ChipDataClass.ChipRT5977.service;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ChipDataClass.ChipRT5977;

    /// <summary>
    /// RT5967扩展功能
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_RT5967Extend : UC_ChipExtendBase
    {
        private bool _isClick = false;
        /// <summary>
        /// Working copy edited by the UI; it starts as a default instance, so Load shows defaults
        /// if ScanBdProp was never set.
        /// </summary>
        private ChipRT5977RGBVExtendProperty _extendProperty = new ChipRT5977RGBVExtendProperty();

        private bool _isInitUI = false;//界面是否已经初始化

        /// <summary>
        /// 消影模式
        /// </summary>
        private string[] _shadowEliminationMode { get; set; } = { "一般消影", "节能消影" };

        /// <summary>
        /// 动态消影等级
        /// </summary>
        private string[] _dynamicPowerSavingLevel { get; set; } = { "关闭动态省电", "动态省电等级1", "动态省电等级2",
            "动态省电等级3(最省)"};

        /// <summary>
        /// 寄存器列表
        /// </summary>
        private string[] _strRegistor { get; set; } = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        private IContainer components = null;

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies into the board's existing chip object instead of replacing it, so every
                // read returns the board carrying the latest saved edits.
                _extendProperty.CopyTo((_scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty));
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of this type is cloned; otherwise _extendProperty keeps its
                // previous value while the board reference is still replaced below.
                if (value.ChipPropey is ChipRT5977RGBVExtendProperty)
                {
                    var xx = value.ChipPropey as ChipRT5977RGBVExtendProperty;
                    // Cloning keeps UI edits off the caller's object until the getter copies them
                    // back.
                    _extendProperty = xx.Clone() as ChipRT5977RGBVExtendProperty;

                    // Mirrors the clone's scan type, gray depth and GclkTemp into the control's
                    // own fields.
                    _scanType = _extendProperty.ScanType;
                    _grayDepth = _extendProperty.GrayDepth;
                    _gclkTemp = _extendProperty.GclkTemp;
                }

                _scanBdProp = value;
            }
        }

        public UC_RT5967Extend()
        {
            InitializeComponent();
            ChipType = new ChipType(359, false);
        }

        /// <summary>
        /// 逻辑事件处理--初始化：结合界面数据初始化相应的数据模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_RT5967Extend_Load(object sender, EventArgs e)
        {
            // The lists, gains and grid are populated from _extendProperty before the normal and
            // advanced views are updated from that same object.
            Translate();
            //初始化：初始化界面数据概况
            InitCurrentGain();//初始化电流增益数据

            InitComboxControl();//初始化该页面扫描芯片下拉数据及常规数据

            InitRegistorList();//初始化寄存器列表

            UpdateNormalUI(_extendProperty);//更新常规界面数据
            UpdateAdvancedUI(_extendProperty);//更新高级模式界面

            //设置面板为显示常规或者高级
            UpDateModel(_extendProperty.IsAdvancedMode);
            {
                // Both panels share one position, and only one is shown by mode; the width is
                // fixed at 621 and the height is kept.
                panel_Expert.Location = panel_Normal.Location;
                this.Size = new Size(621, this.Size.Height);
            }
        }

        /// <summary>
        /// 初始化下拉控件数据
        /// </summary>
        private void InitComboxControl()
        {
            InitService.InitComboxControlLogic(comboBoxWithTooltip_DynamicPowerSavingLevelR, _dynamicPowerSavingLevel);
            InitService.InitComboxControlLogic(comboBoxWithTooltip_DynamicPowerSavingLevelG, _dynamicPowerSavingLevel);
            InitService.InitComboxControlLogic(comboBoxWithTooltip_DynamicPowerSavingLevelB, _dynamicPowerSavingLevel);

            InitService.InitComboxControlLogic(comboBoxWithTooltip_BlankingModeR, _shadowEliminationMode);
            InitService.InitComboxControlLogic(comboBoxWithTooltip_BlankingModeG, _shadowEliminationMode);
            InitService.InitComboxControlLogic(comboBoxWithTooltip_BlankingModeB, _shadowEliminationMode);
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            InitService.InitRegistorList(dataGridView_RegistorList, _strRegistor);

            int i = 0;
            // k runs 1, 3, …, 93, giving 47 rows that show only odd RegisterArray indices, so each
            // array needs at least 94 entries; for example, k = 5 gives row number (5+1)/2 = 3
            // showing RegisterArray[5].
            for (int k = 1; k < 95; k += 2)
            {
                DataGridViewRow dataGrid = new DataGridViewRow();
                dataGrid.Height = 30;
                i = dataGridView_RegistorList.Rows.Add(dataGrid);

                dataGridView_RegistorList.Rows[i].Cells[0].Value = ((k + 1) / 2).ToString();
                // Each value is shown as four-digit uppercase hex, e.g. 26 becomes "001A".
                dataGridView_RegistorList.Rows[i].Cells[1].Value = this._extendProperty.RedProperty.RegisterArray[k].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[k].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[k].ToString("X4");

                // The row number is fixed, while the red, green and blue values stay editable.
                dataGridView_RegistorList.Rows[i].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// 初始化R、G、B电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // The step info is assigned before the gains are set.
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        /// <summary>
        /// 将扩展界面中的数据加载到_xx.ScanBdProp属性中(toolForm界面的确定按钮调用的接口)
        /// </summary>
        public override void SaveDataParam()
        {
            // The branch follows the stored mode flag, so only the active panel's controls are
            // read and the other mode's values stay as they were.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(ref _extendProperty);

                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI(_extendProperty);

                _extendProperty.IsAdvancedMode = false;
            }

            // This runs only after _extendProperty has been refreshed from the UI.
            ResetParamToExtendProp();
        }
    }
}
