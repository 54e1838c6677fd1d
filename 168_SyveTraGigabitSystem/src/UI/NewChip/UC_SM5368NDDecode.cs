/*
 * Edits the SM5368ND decode settings in a WinForms user control exported through MEF. The control
 * works on its own copy of ChipSM5368NDDecodeParam. Assigning ScanBdProp clones the board's
 * parameters into that copy, Load fills the controls from it, and SaveDecodeParam writes the
 * control values back. Reading ScanBdProp copies the edited values into the board's own parameter
 * object. The send button saves the controls first, then sends the base decode data, the register
 * byte and the repeat-decoding byte.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_SM5368NDDecode : UC_DecodeMode_Base
    {
        #region 变量
        /// <summary>
        /// This working copy is assigned only as a clone, so edits reach a board only when
        /// ScanBdProp is read.
        /// </summary>
        private ChipSM5368NDDecodeParam _decodeChipProperty = new ChipSM5368NDDecodeParam();

        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        #endregion

        public UC_SM5368NDDecode()
        {
            // This runs before InitializeComponent, which is fine because the setter touches only
            // the two fields and no control.
            ScanBdProp = new ScanBoardProperty();
            InitializeComponent();
            base.DecodeType = DecodeType.DT_SM5368ND;
        }

        #region UI props & methods

        public ChipSM5368NDDecodeParam DecodeChipProperty
        {
            get
            {
                return this._decodeChipProperty;
            }
            set
            {
                // A clone is stored, so later changes to the passed object do not reach the
                // control; a null value throws at Clone.
                this._decodeChipProperty = (ChipSM5368NDDecodeParam)value.Clone();
            }
        }


        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The edited values are pushed into the board's own parameter object before the
                // board is handed out. If that object is not a ChipSM5368NDDecodeParam, the cast
                // gives null, CopyTo returns false and nothing is copied.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipSM5368NDDecodeParam);
                return _scanBdProp;
            }
            set
            {
                if (value != null)
                {
                    // A board whose extend property has another type still replaces _scanBdProp
                    // but keeps the previous working copy. A null value is ignored entirely.
                    if (value.DecodeChipParamExtendProp is ChipSM5368NDDecodeParam)
                    {
                        ChipSM5368NDDecodeParam cPN = value.DecodeChipParamExtendProp as ChipSM5368NDDecodeParam;
                        this._decodeChipProperty = (ChipSM5368NDDecodeParam)cPN.Clone();
                    }

                    _scanBdProp = value;

                }
            }
        }

        #region 事件
        //发送参数
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Saving first puts the current control values into the working copy, so everything
            // sent below reflects what is on screen.
            SaveDecodeParam();
            SendDecode2_0ParamData(_decodeChipProperty);

            // 外部寄存器
            SendData(new byte[] { _decodeChipProperty.Registor }, 0x0200018Eu, "");

            //重复译码
            SendData(new byte[] { (byte)((_decodeChipProperty.RepeatDecodingEnable ? 1 : 0) << 7 | _decodeChipProperty.NumOfICsInSeries) },
                0x02000060u, _strDecodeParamTag);
        }

        #endregion
        #endregion UI props & methods

        private void UpdataSM5368DecodeUIShow()
        {
            //重复译码
            checkBox_RepeatDecoding.Checked = _decodeChipProperty.RepeatDecodingEnable;

            //单组暗线IC串联的数目
            base.SetValidateControl(numericUpDown_NumOfICsInSeries, _decodeChipProperty.NumOfICsInSeries);

            //消影电压
            base.SetValidateControl(numericUpDown_ShadowEliminationVoltage, _decodeChipProperty.ShadowEliminationVoltage);
        }


        private void UC_ICN2018Decode_Load(object sender, EventArgs e)
        {

            // This call sets the repeat checkbox and both numeric controls; the enhance checkbox
            // is set only by the calls after it.
            UpdataSM5368DecodeUIShow();

            //重复译码
            UpdateRepeatDecodingEnable();
            
            //消影增强
            UpdateShadowEliminationEnhance();

            //单组暗线IC串联的数目
            UpdateNumOfICsInSeries();

            //消影电压
            UpdateShadowEliminationVoltage();
        }

        /// <summary>
        /// 保存译码芯片参数
        /// </summary>
        public override void SaveDecodeParam()
        {
            //重复译码
            SaveRepeatDecodingEnable();

            //消影增强
            SaveShadowEliminationEnhance();

            //单组暗线IC串联的数目
            SaveNumOfICsInSeries();

            //消影电压
            SaveShadowEliminationVoltage();

        }

        #region 内存到界面更新
        /// <summary>
        /// 更新消影电压显示
        /// </summary>
        private void UpdateShadowEliminationVoltage()
        {
            // Each Update and Save helper returns early when there is no working copy.
            if (_decodeChipProperty == null)
            {
                return;
            }

            base.SetValidateControl(numericUpDown_ShadowEliminationVoltage, _decodeChipProperty.ShadowEliminationVoltage);
        }

        /// <summary>
        /// 更新重复译码显示
        /// </summary>
        private void UpdateRepeatDecodingEnable()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            checkBox_RepeatDecoding.Checked = _decodeChipProperty.RepeatDecodingEnable;
        }

        /// <summary>
        /// 更新消像增强显示
        /// </summary>
        private void UpdateShadowEliminationEnhance()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            checkBox_ShadowEliminationEnhance.Checked = _decodeChipProperty.ShadowEliminationEnhance;
        }

        /// <summary>
        /// 更单组暗线IC串联的数目示
        /// </summary>
        private void UpdateNumOfICsInSeries()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            base.SetValidateControl(numericUpDown_NumOfICsInSeries, _decodeChipProperty.NumOfICsInSeries);
        }
        #endregion

        #region 界面到内存更新
        /// <summary>
        /// 保存消影电压显示
        /// </summary>
        private void SaveShadowEliminationVoltage()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            // The designer limits this control to 1–16, the range the voltage setter packs into
            // bits 2 to 5. Saving also rebuilds the ram table.
            _decodeChipProperty.ShadowEliminationVoltage = (byte)numericUpDown_ShadowEliminationVoltage.Value;
        }


        /// <summary>
        /// 保存重复译码显示
        /// </summary>
        private void SaveRepeatDecodingEnable()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            _decodeChipProperty.RepeatDecodingEnable = checkBox_RepeatDecoding.Checked;
        }

        /// <summary>
        /// 保存消像增强显示
        /// </summary>
        private void SaveShadowEliminationEnhance()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            // Only bit 1 of Registor is written, and the voltage setter re-merges the current
            // flag, so the order of this save and the voltage save gives the same register.
            _decodeChipProperty.ShadowEliminationEnhance = checkBox_ShadowEliminationEnhance.Checked;
        }

        /// <summary>
        /// 保存单组暗线IC串联的数目示
        /// </summary>
        private void SaveNumOfICsInSeries()
        {
            if (_decodeChipProperty == null)
            {
                return;
            }

            // The count is saved as shown, one-based; ToArray later stores it minus one.
            _decodeChipProperty.NumOfICsInSeries = (byte)numericUpDown_NumOfICsInSeries.Value;
        }
        #endregion
    }
}
