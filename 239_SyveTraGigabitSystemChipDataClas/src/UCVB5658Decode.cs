/*
 * Holds the two shadow-elimination settings of the VB5658 decode chip, packs them into one byte,
 * and provides a control to edit and send that byte. ChipVB5658DecodeParam reads and writes byte
 * 398 of a parameter block through ToArray and FromArray, and copies itself through CopyTo and
 * Clone. UC_VB5658Decode keeps its own working copy of those settings, filled from ScanBdProp or
 * DecodeChipProperty, and shows it on Load. The send button packs the same byte and writes it to a
 * hardware register through ServerProxy. The reply comes back in CompleteRequestDealing, which
 * shows a success or failure message on the UI thread.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF as a DecodeChipParamBase; its whole state is the two settings below,
    /// which CopyTo and Clone carry over.
    /// </summary>
    [System.Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipVB5658DecodeParam : DecodeChipParamBase
    {
        public ChipVB5658DecodeParam()
        {
        }
        #region 属性
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.VB5658; }
        }

        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        /// <summary>
        /// 消影增强；false-关闭、true-开启
        /// </summary>
        public bool EliminateShadowEnhance
        {
            get;
            set;
        }
        /// <summary>
        /// 消影电位等级
        /// </summary>
        public byte EliminateShadowElectricPotentialLevel
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Copies both settings into obj; it returns false without writing when obj is null or of
        /// another type, since the is test fails for both.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipVB5658DecodeParam))
                return false;
            ChipVB5658DecodeParam target = (ChipVB5658DecodeParam)obj;
            target.EliminateShadowEnhance = EliminateShadowEnhance;
            target.EliminateShadowElectricPotentialLevel = EliminateShadowElectricPotentialLevel;
            return true;
        }
        /// <summary>
        /// Builds a separate instance through CopyTo, so changes to the copy leave this one
        /// untouched.
        /// </summary>
        public override object Clone()
        {
            ChipVB5658DecodeParam decodeParam = new ChipVB5658DecodeParam();
            if (!CopyTo(decodeParam))
                return null;
            return decodeParam;
        }

        /// <summary>
        /// With these defaults ToArray writes 16 - 4 = 12.
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            EliminateShadowEnhance = true;
            EliminateShadowElectricPotentialLevel = 4;
        }

        /// <summary>
        /// Writes only byte 398 and leaves the rest of data as it was; a null array or one shorter
        /// than 400 bytes returns false with nothing written. Enhancement on maps level L to 16 - L
        /// and off maps it to 24 - L, so for levels 1..8 the two ranges are 8..15 and 16..23 and
        /// never overlap.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 399)
            {
                data[398] = EliminateShadowEnhance ? (byte)(16 - EliminateShadowElectricPotentialLevel) : (byte)(24 - EliminateShadowElectricPotentialLevel);
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Asks for a full 512-byte block, more than ToArray needs.
            if (data == null || data.Length < 512)
                return false;
            // Undoes ToArray: a byte below 16 means enhancement on. Example: 12 gives on and level
            // 16 - 12 = 4; 20 gives off and level 24 - 20 = 4.
            EliminateShadowEnhance = data[398] < 16;
            EliminateShadowElectricPotentialLevel = data[398] > 15 ? (byte)(24 - data[398]) : (byte)(16 - data[398]);
            return true;
        }
    }
}

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;

    [Export(typeof(UC_DecodeMode_Base))]
    public class UC_VB5658Decode : UC_DecodeMode_Base
    {
        /// <summary>
        /// Board property handed in through ScanBdProp; the ScanBdProp getter writes the edited
        /// settings back into it.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        private System.ComponentModel.IContainer components = null;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_EliminateShadowElectricPotentialLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateShadowElectricPotentialLevel;
        private System.Windows.Forms.Label label_EliminateShadowEnhance;
        private System.Windows.Forms.CheckBox checkBox_EliminateShadowEnhance;
        /// <summary>
        /// Working copy edited by the control; a new instance starts with enhancement false and
        /// level 0, so Load shows level 1 after clamping unless values are supplied first.
        /// </summary>
        private ChipVB5658DecodeParam _decodeChipProperty = new ChipVB5658DecodeParam();


        /// <summary>
        /// The getter hands out the live working copy; the setter stores a clone, so later changes
        /// to the caller's object do not reach the control.
        /// </summary>
        public ChipVB5658DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }

            set
            {
                _decodeChipProperty = (ChipVB5658DecodeParam)value.Clone();
            }
        }
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the working copy into the board's extended property before returning the
                // board; if that property is not a ChipVB5658DecodeParam, the as cast gives null
                // and CopyTo writes nothing.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipVB5658DecodeParam);
                return _scanBdProp;
            }
            set
            {
                // A null value is ignored and the previous board stays. Settings are cloned only
                // when the board carries VB5658 parameters; otherwise the working copy keeps its
                // earlier values while the board is still stored.
                if (value != null)
                {
                    if (value.DecodeChipParamExtendProp is ChipVB5658DecodeParam)
                    {
                        ChipVB5658DecodeParam chip = value.DecodeChipParamExtendProp as ChipVB5658DecodeParam;
                        _decodeChipProperty = (ChipVB5658DecodeParam)chip.Clone();
                    }
                    _scanBdProp = value;
                }
            }
        }

        public override void SaveDecodeParam()
        {
        }

        public UC_VB5658Decode()
        {
            InitializeComponent();
            this.DecodeType = DecodeType.VB5658;
        }

        private void UC_VB5658Decode_Load(object sender, EventArgs e)
        {
            this.checkBox_EliminateShadowEnhance.Checked = _decodeChipProperty.EliminateShadowEnhance;
            // The control limits the level to 1..8. A stored level outside that range is
            // shown at the nearest bound.
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Value = Math.Max(this.numericUpDown_EliminateShadowElectricPotentialLevel.Minimum, Math.Min(this.numericUpDown_EliminateShadowElectricPotentialLevel.Maximum, _decodeChipProperty.EliminateShadowElectricPotentialLevel));
        }

        /// <summary>
        /// Takes the values from the controls into the working copy, then packs them with the same
        /// formula as ToArray; for example, checked with level 3 sends 13 and unchecked with level
        /// 3 sends 21.
        /// </summary>
        private void Bt_Send_Click(object sender, EventArgs e)
        {
            _decodeChipProperty.EliminateShadowEnhance = this.checkBox_EliminateShadowEnhance.Checked;
            _decodeChipProperty.EliminateShadowElectricPotentialLevel = (byte)this.numericUpDown_EliminateShadowElectricPotentialLevel.Value;
            byte data = _decodeChipProperty.EliminateShadowEnhance ? (byte)(16 - _decodeChipProperty.EliminateShadowElectricPotentialLevel) : (byte)(24 - _decodeChipProperty.EliminateShadowElectricPotentialLevel);

            SendRegDataToHW(0x0200018E, new byte[] { data }, "SendDecodeData");
        }

        /// <summary>
        /// Splits the 32-bit address into two 16-bit halves for the request, e.g. 0x0200018E gives
        /// hWord 0x0200 and lWord 0x018E. The call returns once the request is handed to
        /// ServerProxy; the result arrives later in CompleteRequestDealing, and strTag travels with
        /// the request so the handler can tell which send finished.
        /// </summary>
        public virtual void SendRegDataToHW(UInt32 dataAddr, byte[] data, string strTag)
        {
            UInt16 hWord = (UInt16)(dataAddr >> 16);
            UInt16 lWord = (UInt16)dataAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 254, 255, 1, 255, 0xFFFF, hWord, lWord, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, CompleteRequestDealing);
            ServerProxy.SendRequestWriteData(request);
        }
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // When called off the UI thread, the handler re-enters itself through Invoke so the
            // message box is shown from the control's thread.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler paramGetReqDone = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(paramGetReqDone, sender, e);
            }
            else
            {
                string strMsg = string.Empty;
                // Success needs all three checks: a zero ack code, an Ok port result and an ok
                // package result. A successful reply with any other tag shows nothing, while any
                // failure shows the error message whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SendDecodeData")
                    {
                        // Falls back to built-in text when the language table has no entry for the
                        // key.
                        if (!CustomTransform.GetLanguageString("SendDecodeDataSuccessd",this.LanguageTable, out strMsg))
                            strMsg = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);

                        return;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendDecodeDataFault",this.LanguageTable, out strMsg))
                        strMsg = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                    return;
                }
            }
        }
        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer layout: the level box is limited to 1..8 and starts at 1, the button is wired
        /// to Bt_Send_Click and the control's Load event to UC_VB5658Decode_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_EliminateShadowElectricPotentialLevel = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateShadowElectricPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateShadowEnhance = new System.Windows.Forms.Label();
            this.checkBox_EliminateShadowEnhance = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateShadowElectricPotentialLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(300, 162);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 306;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // label_EliminateShadowElectricPotentialLevel
            // 
            this.label_EliminateShadowElectricPotentialLevel.AutoSize = true;
            this.label_EliminateShadowElectricPotentialLevel.Location = new System.Drawing.Point(69, 100);
            this.label_EliminateShadowElectricPotentialLevel.Name = "label_EliminateShadowElectricPotentialLevel";
            this.label_EliminateShadowElectricPotentialLevel.Size = new System.Drawing.Size(89, 12);
            this.label_EliminateShadowElectricPotentialLevel.TabIndex = 307;
            this.label_EliminateShadowElectricPotentialLevel.Text = "消影电位等级：";
            // 
            // numericUpDown_EliminateShadowElectricPotentialLevel
            // 
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Location = new System.Drawing.Point(211, 96);
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Name = "numericUpDown_EliminateShadowElectricPotentialLevel";
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_EliminateShadowElectricPotentialLevel.TabIndex = 308;
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_EliminateShadowEnhance
            // 
            this.label_EliminateShadowEnhance.AutoSize = true;
            this.label_EliminateShadowEnhance.Location = new System.Drawing.Point(69, 67);
            this.label_EliminateShadowEnhance.Name = "label_EliminateShadowEnhance";
            this.label_EliminateShadowEnhance.Size = new System.Drawing.Size(65, 12);
            this.label_EliminateShadowEnhance.TabIndex = 310;
            this.label_EliminateShadowEnhance.Text = "消影增强：";
            // 
            // checkBox_EliminateShadowEnhance
            // 
            this.checkBox_EliminateShadowEnhance.AutoSize = true;
            this.checkBox_EliminateShadowEnhance.Location = new System.Drawing.Point(211, 66);
            this.checkBox_EliminateShadowEnhance.Name = "checkBox_EliminateShadowEnhance";
            this.checkBox_EliminateShadowEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EliminateShadowEnhance.TabIndex = 311;
            this.checkBox_EliminateShadowEnhance.Text = "开启";
            this.checkBox_EliminateShadowEnhance.UseVisualStyleBackColor = true;
            // 
            // UC_VB5658Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoSize = true;
            this.Controls.Add(this.checkBox_EliminateShadowEnhance);
            this.Controls.Add(this.label_EliminateShadowEnhance);
            this.Controls.Add(this.numericUpDown_EliminateShadowElectricPotentialLevel);
            this.Controls.Add(this.label_EliminateShadowElectricPotentialLevel);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_VB5658Decode";
            this.Size = new System.Drawing.Size(386, 195);
            this.Load += new System.EventHandler(this.UC_VB5658Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateShadowElectricPotentialLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
