/*
 * A MEF-exported capability control for the LS9917 chip that keeps a scan-board property, its chip
 * extension property and a sender property in step with the UI. Setting ScanBdProperty makes sure
 * an extension property is attached, then calls UpdateParameters, which reads parameters into the
 * UI and refreshes the capability while _isIntialUI is true. UpdateCapability recomputes the board
 * capability from the sender's field rate, matches the 3D value to the sender during
 * initialisation, raises CapValueChanged and refreshes the shift length. SaveGammaTable writes the
 * gamma settings and table to a text file in the config folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片功能参数00
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipLS9917 : UC_Capability_ChipLS, ICapabilityUserControl
    {
        #region 变量
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic
            = new Dictionary<ScannerFunctionListEnum, bool>();
        #endregion

        #region 属性
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // An existing LS9917 extension property is reused; otherwise one is built from the
                // board's PmData, its parameters are read for the module's decode type, and it is
                // stored back on the board so later sets reuse it.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipLS9917ExtendProperty)
                {
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9917ExtendProperty;
                }
                else
                {
                    ChipLS9917ExtendProperty chip = new ChipLS9917ExtendProperty();
                    chip.PmData = _scanBdProperty.LS9917Data.PmData;
                    chip.ReadParamaters(false, (DecodeType)_scanBdProperty.StandardLedModuleProp.DecodeTypePro);
                    _scanBdProperty.ChipPropey = chip;
                    _extendProperty = (ChipLS9917ExtendProperty)_scanBdProperty.ChipPropey;
                }
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        public SenderProperty SenderProperty
        {
            set 
            {
                // Setting the sender refreshes everything, but UpdateCapability only does work
                // once both the scan board and the sender are set.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set { _scannerFunctionDic = value; }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion

        #region 事件
        public event EventHandler CapValueChanged = null;
        #endregion
        #region 构造函数

        public UC_Capability_ChipLS9917()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_LS9917;
            _chipInfo = new ChipLS9917Info();
            this.DoubleBuffered = true;
        }

        #endregion

        #region 方法
        /// <summary>
        /// 根据模组参数更新UI
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The flag marks this refresh as coming from data, so UpdateCapability syncs the 3D
            // setting during it; it is cleared again afterwards.
            _isIntialUI = true;
            InitalizaFromData();
            UpdateCapability();
            _isIntialUI = false;
        }

        /// <summary>
        /// 从模组数据初始化界面
        /// </summary>
        public void InitalizaFromData()
        {
            DecodeType decodeType = DecodeType.OtherDecode;
            // Without both properties nothing is read, so the UI keeps its current values.
            if ((_extendProperty == null) || (_scanBdProperty == null))
            {
                return;
            }
            else
            {
                // A ChipLSExtendProperty found on the board replaces the cached extension before
                // parameters are read for the module's decode type.
                if (_scanBdProperty.ChipPropey is ChipLSExtendProperty)
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLSExtendProperty;
                decodeType = _scanBdProperty.StandardLedModuleProp.DecType;
            }
            _extendProperty.ReadParamaters(false, decodeType);
            UpdateParamtersUI();
            // The board's GammaValue is divided by ten, so a stored 28 gives 2.8.
            _extendProperty.GammaValue = _scanBdProperty.GammaValue / 10F;
        }

        /// <summary>
        /// 更新扫描板属性
        /// </summary>
        public override void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if ((_extendProperty != null) && (_isIntialUI))
                {
                    // A Value3D of -1 stands for 3D on; if that disagrees with the sender's
                    // Is3DEnable during initialisation, the extension is set to -1 or 0 to match.
                    bool bTemp = (_extendProperty.Value3D == -1) ? true: false;
                    if (bTemp != _senderProperty.Is3DEnable)
                    {
                        _extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                }
                if (null != CapValueChanged)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // The shift length follows the board's points per driver, which is also copied to
                // ShiftUnitNum and shown in the step-length text box.
                _extendProperty.UpdateShiftLength(_scanBdProperty.PointNumberPerDriver);
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
                textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
            }
        }

        /// <summary>
        /// 保存Gamma表值到给固件库的文件
        /// </summary>
        public override void SaveGammaTable()
        {
            string strPath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            // Deleting first means the table is written into a fresh file.
            File.Delete(strPath);
            TextWriterTraceListener writer = new TextWriterTraceListener(strPath, "GammaValueFile");
            writer.Flush();
            try
            {
                // The table is built from gamma divided by ten plus the extension's start, shift
                // and max values; the header then records gamma, a fixed 0 to 255 range, start and
                // max, each followed by its separator constant.
                int[] newGammaTable = _extendProperty.GetNewGammaTable(_scanBdProperty.GammaValue / 10.0, _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                //写入Gamma系数
                writer.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                //写入Gamma范围起始值
                writer.Write(0.ToString() + GAMMARANGEDIVIDE);
                //写GAMMA范围最大值
                writer.Write(255.ToString() + GAMMARANGEDIVIDE);
                //Gamma表起点值
                writer.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                //Gamma表截止值
                writer.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);

                //写gamma表
                if (newGammaTable != null)
                {
                    // Entries are joined by GAMMATABLEDIVIDE with none after the last, so a table
                    // of three values writes two separators.
                    for (int i = 0; i < newGammaTable.Length - 1; i++)
                    {
                        writer.Write(newGammaTable[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writer.Write(newGammaTable[newGammaTable.Length - 1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // Any exception is swallowed; the listener is still flushed and closed, keeping
                // whatever was already written.
                writer.Flush();
                writer.Close();
            }
        }

        private void UC_Capability_ChipLS9917_Load(object sender, EventArgs e)
        {
            _isIntialUI = true;
            // On load the capability is reported once and ranges are set while _isIntialUI is
            // true.
            if (null != CapValueChanged)
            {
                CapValueChanged(this, new EventArgs());
            }
            SetRange();
            _isIntialUI = false;
        }

        #endregion
    }
}
