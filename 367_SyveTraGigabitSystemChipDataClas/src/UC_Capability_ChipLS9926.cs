/*
 * Provides the LS9926 variant of the chip capability panel, exported through MEF as a
 * UC_Capability_Base and built on UC_Capability_ChipLS. Assigning ScanBdProperty attaches or
 * creates the chip's extend property, and UpdateParameters then reads its parameters, refreshes
 * the controls and recomputes capability from the scan board and the sender's field rate.
 * Capability is only recomputed once both the scan board and sender properties have been set. The
 * _isChange flag is raised around programmatic control updates so the preset combo box handler
 * ignores them, while _isIntialUI marks the refresh phase in which the 3D setting is reconciled
 * with the sender.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.Common;
    using System.Diagnostics;
    using System.IO;

    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipLS9926 : UC_Capability_ChipLS, ICapabilityUserControl
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary> 
        public UC_Capability_ChipLS9926()
            : base()
        {
            InitializeComponent();
            // The chip info created here supplies ScanBdCap, which ScanBdCapability returns and
            // UpdateCapability recomputes.
            base.ChipType = ChipType.Chip_LS9926;
            _chipInfo = new ChipLS9926Info();
            DoubleBuffered = true;
        }
        #endregion

        #region 变量定义
        /// <summary>
        /// Holds the function flags assigned through ScannerFunctionDic; that setter replaces this
        /// dictionary rather than copying entries into it.
        /// </summary>
        Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();//新芯片功能属性
        #endregion


        #region 属性
        /// <summary>
        /// 芯片信息类对象
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 箱体属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // Reuses an LS9926 extend property already attached to the board, so earlier edits
                // are kept; otherwise a new one is built from the board's LS9926 PM data, read for
                // the module's decode type and attached to the board so later calls find it.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipLS9926ExtendProperty)
                {
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9926ExtendProperty;
                }
                else
                {
                    ChipLS9926ExtendProperty extendPro = new ChipLS9926ExtendProperty();
                    extendPro.PmData = _scanBdProperty.LS9926Data.PmData;
                    extendPro.ReadParamaters(false, (DecodeType)_scanBdProperty.StandardLedModuleProp.DecodeTypePro);
                    _scanBdProperty.ChipPropey = extendPro;
                    _extendProperty = (ChipLS9926ExtendProperty)_scanBdProperty.ChipPropey;
                }
                // Runs after _extendProperty is set, because InitalizaFromData returns early while
                // it is null.
                UpdateParameters();                
            }
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 帧率
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value; 
                UpdateParameters();
                // UpdateParameters already called UpdateCapability with _isIntialUI set; this
                // second call runs with the flag cleared, so it recomputes capability and raises
                // CapValueChanged again without redoing the 3D reconciliation.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 验证参数是否正确
        /// </summary>
        public bool IsParametersValidate
        {
            // Evaluated by IsAllParasValid on every read; nothing is cached.
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// iChip芯片功能属性
        /// </summary>
        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set
            {
                _scannerFunctionDic = value;
            }
        }

        /// <summary>
        /// 数据改变事件
        /// </summary>
        public event EventHandler CapValueChanged = null; 
        #endregion

        #region 方法实现

        /// <summary>
        /// 刷新参数控件
        /// </summary>
        public virtual void UpdateParameters()
        {
            // _isIntialUI stays true for the whole refresh so UpdateCapability reconciles the 3D
            // setting; it is cleared afterwards so direct UpdateCapability calls skip that step.
            _isIntialUI = true;
            InitalizaFromData();
            UpdateCapability();
            _isIntialUI = false;
        }

        /// <summary>
        /// 更新参数控件
        /// </summary>
        public void InitalizaFromData()
        {
            DecodeType decType = DecodeType.DEC_9;
            if (_extendProperty == null || _scanBdProperty == null)
            {
                return;
            }

            // A property of the broader ChipLSExtendProperty type attached to the board replaces
            // the current one, keeping the edited object the same as the board's.
            if (_scanBdProperty.ChipPropey is ChipLSExtendProperty)
                _extendProperty = _scanBdProperty.ChipPropey as ChipLSExtendProperty;
            decType = _scanBdProperty.StandardLedModuleProp.DecType;
            _extendProperty.ReadParamaters(false, decType);
            UpdateParamtersUI();
            // The board stores gamma times ten, so a stored 22 gives a gamma of 2.2; this is
            // assigned after the UI refresh.
            _extendProperty.GammaValue = _scanBdProperty.GammaValue/10.0f;
        }

        /// <summary>
        /// 更新参数显示
        /// </summary>
        public override void UpdateCapability()
        {
            // Does nothing until both the scan board and sender properties have been assigned, in
            // either order.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (_extendProperty != null && _isIntialUI)
                {
                    // A Value3D of -1 marks 3D as enabled and any other value as disabled;
                    // UpDate3DParam is called only when that disagrees with the sender's
                    // Is3DEnable, writing -1 or 0 to match.
                    bool is3DByte = (_extendProperty.Value3D == -1) ? true : false;
                    if (is3DByte != _senderProperty.Is3DEnable)
                    {
                        _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                }
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // Shift length follows the board's points per driver, and the same count becomes
                // the board's shift unit number; _isChange is held while the text box is written
                // so handlers checking it treat the write as programmatic.
                _extendProperty.UpdateShiftLength(_scanBdProperty.PointNumberPerDriver);
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
                _isChange = true;
                textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
                _isChange = false;
            }
        }

        /// <summary>
        /// 保存Gamma表
        /// </summary>
        public override void SaveGammaTable()
        {
            //Delete the previous Gamma file
            string gammaFile = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            // Deleting first keeps the listener, which opens the file for appending, from adding
            // to an older table.
            File.Delete(gammaFile);

            //Support text output to the file  
            //Copy the Gamma parameters and the Gamma table to the file
            TextWriterTraceListener myFile = new TextWriterTraceListener(gammaFile, "GammaValueFile");
            myFile.Flush();
            try
            {
                // The table comes from the stored gamma divided by ten plus the start, shift and
                // max values. The file then holds the gamma with GAMMADIVIDE, then 0, 255, start
                // and max each followed by GAMMARANGEDIVIDE, then table entries separated by
                // GAMMATABLEDIVIDE with none after the last.
                int[] t = _extendProperty.GetNewGammaTable((double)(((double)_scanBdProperty.GammaValue) / 10), _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);  //计算Gamma Table
                myFile.Write((_scanBdProperty.GammaValue).ToString() + GAMMADIVIDE.ToString());
                myFile.Write((0).ToString() + GAMMARANGEDIVIDE.ToString());
                myFile.Write((255).ToString() + GAMMARANGEDIVIDE.ToString());
                myFile.Write((_extendProperty.GammaStartValue).ToString() + GAMMARANGEDIVIDE.ToString());
                myFile.Write((_extendProperty.GammaMaxValue).ToString() + GAMMARANGEDIVIDE.ToString());
                if (t != null)
                {
                    for (int i = 0; i < t.Length - 1; i++)
                    {
                        myFile.Write(t[i].ToString() + GAMMATABLEDIVIDE.ToString());
                    }
                    myFile.Write(t[t.Length - 1].ToString());
                }                
                myFile.Flush();
                myFile.Close();
            }
            catch
            {
                // An exception while computing or writing ends the save here: the listener is
                // still flushed and closed, and the exception is not passed on.
                myFile.Flush();
                myFile.Close();
            }
        }

        /// <summary>
        /// 确认下拉框
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            // Wired to SelectedIndexChanged; returning while _isChange is set is how the
            // programmatic refill in UpdateParamtersUI avoids switching the preset.
            if (_extendProperty == null || _isChange)//如果参数是空的，不进行操作。
            {
                return;
            }
            int selectIndex = this.comboBox_FlashTotal.SelectedIndex;

            // A return of 0 from SetCurFlashIndex is taken as the preset being switched; any other
            // result leaves the controls unchanged.
            if (_extendProperty.SetCurFlashIndex(selectIndex) == 0)
            {
                if (_scanBdProperty != null && _extendProperty != null)
                {
                    // With _isChange held, the controls are loaded from the newly selected preset
                    // without their handlers treating it as user edits, and base.SetRange runs
                    // before the flag is cleared.
                    _isChange = true;

                    SetNumericUpDownControlValue(this.numericUpDown_Conpensate, _extendProperty.ClockPhase);  //发送相位，也就是补偿
                    SetNumericUpDownControlValue(this.numericUpDown_minPulse, _extendProperty.MinWidth);  //消隐时间
                    SetNumericUpDownControlValue(this.numericUpDown_OEHiLevel, _extendProperty.OEHiLevel);   //OE高电平参数
                    SetNumericUpDownControlValue(this.numericUpDown_OELoLevel, _extendProperty.OELoLevel);  //OE低电平参数     
                    this.textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();  //亮度效率

                    //消影行时间
                    SetNumericUpDownControlValue(this.numericUpDown_LineShadow, _extendProperty.RowShadow);

                    //消影时间
                    SetNumericUpDownControlValue(this.numericUpDown_ShadowThree, _extendProperty.ShadowThree);

                    //消影区
                    SetNumericUpDownControlValue(this.numericUpDown_shadow, _extendProperty.ShadowZone);

                    base.SetRange();
                    _isChange = false;
                }
            }
        }

        /// <summary>
        /// 初始化参数控件列表
        /// </summary>
        public override void UpdateParamtersUI()
        {
            _isChange = true;

            // The designer's nine fixed entries are replaced by CurFlashTotal entries; a total of
            // 3 gives Def0, Def1 and Def2, and a total of 0 leaves the list empty.
            this.comboBox_FlashTotal.Items.Clear();
            if (_extendProperty.CurFlashTotal > 0)
            {
                for (int i = 0; i < _extendProperty.CurFlashTotal; i++)
                {
                    this.comboBox_FlashTotal.Items.Add("Def" + i);
                }
            }
            // Setting the selection fires SelectedIndexChanged, which returns early because
            // _isChange is still set.
            this.comboBox_FlashTotal.SelectedIndex = _extendProperty.CurFlashIndex;

            base.UpdateParamtersUI();

            _isChange = false;            
        }
        #endregion

        #region 事件实现

        /// <summary>
        /// 控件加载
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void UC_Capability_ChipLS9926_Load(object sender, EventArgs e)
        {
            // On load CapValueChanged is raised so listeners read the current capability, then the
            // base ranges are applied, with _isIntialUI set meanwhile.
            _isIntialUI = true;

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            base.SetRange();
            _isIntialUI = false;
        }

        #endregion

    }
}
