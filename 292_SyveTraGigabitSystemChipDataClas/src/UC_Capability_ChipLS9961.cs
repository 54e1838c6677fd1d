/*
 * Shows and edits the LS9961 chip settings, tying a scan-board property and a sender property to
 * one chip-specific extend property kept on the scan board. Setting ScanBdProperty reuses or
 * creates that extend property and then runs UpdateParameters. UpdateParameters reloads the
 * parameters into the UI and calls UpdateCapability, which recomputes the capability object,
 * raises CapValueChanged and shows the shift length. The _isIntialUI flag marks these reload
 * passes, so the 3D value is brought in line with the sender only during them. SaveGammaTable
 * writes the current gamma curve to a text file in the config folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base capability control type, so a composition container can
    /// pick it up with the other chip panels.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipLS9961 : UC_Capability_ChipLS, ICapabilityUserControl
    {
        /// <summary>
        /// Raised after each capability recalculation and on load, so listeners can re-read
        /// ScanBdCapability.
        /// </summary>
        public event EventHandler CapValueChanged = null;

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
                // An LS9961 extend property already on the board is reused. Otherwise a new one is
                // built from the board's LS9961 PM data, read for the board's decode type and
                // stored back on the board, so later reads see the same object.
                _scanBdProperty = value;
                if (_scanBdProperty.ChipPropey != null
                    && _scanBdProperty.ChipPropey is ChipLS9961ExtendProperty)
                {
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9961ExtendProperty;
                }
                else
                {
                    ChipLS9961ExtendProperty extendData = new ChipLS9961ExtendProperty();
                    extendData.PmData = _scanBdProperty.LS9961Data.PmData;
                    extendData.ReadParamaters(false, _scanBdProperty.StandardLedModuleProp.DecType);
                    _scanBdProperty.ChipPropey = extendData;
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9961ExtendProperty;
                }
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // UpdateParameters already calls UpdateCapability with the 3D sync active. This
                // second call runs with _isIntialUI false, so it only recomputes the capability
                // and raises the event again.
                UpdateParameters();
                UpdateCapability();
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid();
            }
        }

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set
            {
                this._scannerFunctionDic = value;
            }
        }

        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();

        private System.ComponentModel.IContainer components = null;

        public UC_Capability_ChipLS9961()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_LS9961;
            _chipInfo = new ChipLS9961Info();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Setting _isIntialUI around the reload lets UpdateCapability adjust the 3D value only
            // during this pass.
            _isIntialUI = true;
            InitalizaFromData();
            UpdateCapability();
            _isIntialUI = false;
        }

        /// <summary>
        /// 初始化参数，供外部调用
        /// </summary>
        public void InitalizaFromData()
        {
            DecodeType decType = DecodeType.DEFAULT;
            // Nothing is read until both the scan board and its extend property exist, which the
            // ScanBdProperty setter arranges.
            if (this._extendProperty == null || this._scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.ChipPropey is ChipLSExtendProperty)
                _extendProperty = _scanBdProperty.ChipPropey as ChipLSExtendProperty;
            decType = _scanBdProperty.StandardLedModuleProp.DecType;
            _extendProperty.ReadParamaters(false, decType);
            UpdateParamtersUI();
            // Board gamma is held in tenths, so a stored 28 becomes 2.8 here; it is set after the
            // UI refresh.
            _extendProperty.GammaValue = _scanBdProperty.GammaValue / 10f;
        }

        /// <summary>
        /// 更新能力值
        /// </summary>
        /// 
        public override void UpdateCapability()
        {
            // Does nothing until both the scan board and the sender are set.
            if (_scanBdProperty != null && this._senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty,_senderProperty.FieldRate);
                if (this._extendProperty != null && _isIntialUI)
                {
                    // A Value3D of -1 means 3D is on. When that disagrees with the sender, the
                    // value is rewritten; for example, Value3D 0 with 3D enabled becomes -1.
                    var canUserShadow = this._extendProperty.Value3D == -1;
                    if (canUserShadow != this._senderProperty.Is3DEnable)
                    {
                        this._extendProperty.UpDate3DParam(_senderProperty.Is3DEnable ? -1 : 0);
                    }
                }
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // The shift unit count follows the points per driver, and the shift length shown
                // comes from the extend property.
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
                this.textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
            }
        }

        /// <summary>
        /// 保存Gamma文件
        /// </summary>
        public override void SaveGammaTable()
        {
            // Any earlier file is removed first so the listener starts from an empty file.
            string FileName = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            File.Delete(FileName);
            TextWriterTraceListener GammaValueFile = new TextWriterTraceListener(FileName, "GammaValueFile");
            GammaValueFile.Flush();
            try
            {
                int[] gammaArray = _extendProperty.GetNewGammaTable(_scanBdProperty.GammaValue / 10.0,
                            _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                GammaValueFile.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);   //第一行存储 拐点
                GammaValueFile.Write(0.ToString() + GAMMARANGEDIVIDE);           //第二行存储 起始 最小 0
                GammaValueFile.Write(255.ToString() + GAMMARANGEDIVIDE);           //第二行存储 起始 最大 255
                GammaValueFile.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);      //第二行存储 起始 范围，最小范围起始值
                GammaValueFile.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);      //第二行存储 起始 范围，最大范围起始值

                if (gammaArray != null)
                {
                    // Table entries are joined with GAMMATABLEDIVIDE, and the last one is written
                    // without a trailing separator.
                    for (int i = 0; i < gammaArray.Length - 1; i++)      //第三行存储 Gammba值
                    {
                        GammaValueFile.Write(gammaArray[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    GammaValueFile.Write(gammaArray[gammaArray.Length - 1].ToString());
                }

                GammaValueFile.Flush();
                GammaValueFile.Close();
            }
            catch
            {
                // Errors are swallowed, but the listener is still flushed and closed so the file
                // handle is released.
                GammaValueFile.Flush();
                GammaValueFile.Close();
            }
        }

        /// <summary>
        /// 加载函数
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">用于事件的对象。 </param>
        private void UC_Capability_ChipLS9961_Load(object sender, EventArgs e)
        {
            _isIntialUI = true;
            // Detaching the base handler keeps the text that UpdateCapability writes into the
            // shift-length box from being handled by the base class.
            textBox_moveStepLength.TextChanged -= base.textBox_moveStepLength_TextChanged;
            numericUpDown_shadow.Enabled = false;
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
          
            SetRange();
           
            _isIntialUI = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only wires the Load handler, and suspends and resumes the layout of controls created by
        /// the base class.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            this.LineCullingParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).BeginInit();
            this.panel_PulseModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_Capability_ChipLS9961";
            this.Load += new System.EventHandler(this.UC_Capability_ChipLS9961_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            this.LineCullingParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).EndInit();
            this.panel_PulseModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
