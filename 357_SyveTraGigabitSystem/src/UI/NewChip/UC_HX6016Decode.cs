/*
 * Windows Forms panel for editing one board's blank voltage level and pushing it to hardware.
 * Assigning ScanBdProp clones the chip parameter into a private working copy. The numeric box is
 * filled from that copy on load, SaveDecodeParam writes the box back into it, and reading
 * ScanBdProp copies the working values onto the board's own parameter object. The Send button
 * bypasses that path and writes the register directly through the server proxy, with the result
 * reported by CompleteRequestDealing on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Control;


namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 解码参数修改区子菜单界面，用于HX6016芯片的解码参数修改（单个灯板弹出框的界面）
    /// </summary>
    [Export(typeof(UC_DecodeMode_Base))]
    public class UC_HX6016Decode : UC_DecodeMode_Base
    {
        /// <summary>
        /// Result messages, loaded on Load from the language table with built-in fallbacks.
        /// </summary>
        private string _successStr;
        private string _failStr;

        ChipHX6016DecodeParam _decodeChipProperty = new ChipHX6016DecodeParam();
        /// <summary>
        /// 当前界面有效的灯板属性
        /// </summary>

        public ChipHX6016DecodeParam DecodeChipProperty
        {
            // Stores a clone, so edits in this panel do not touch the caller's object until they
            // are copied back.
            set { _decodeChipProperty = (ChipHX6016DecodeParam)value.Clone(); }
            get { return _decodeChipProperty; }
        }

        ScanBoardProperty _scanBdProp = null;
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // If the board's parameter is not of this chip type, the as-cast yields null and
                // CopyTo returns false, leaving that parameter unchanged.
                _decodeChipProperty.CopyTo(this._scanBdProp.DecodeChipParamExtendProp as ChipHX6016DecodeParam);

                return _scanBdProp;
            }
            set
            {
                // Null is ignored; a board with another chip type is still stored, but the
                // previous working copy is kept.
                if (value != null)
                {
                    if (value.DecodeChipParamExtendProp is ChipHX6016DecodeParam)
                    {
                        ChipHX6016DecodeParam dcpp = value.DecodeChipParamExtendProp as ChipHX6016DecodeParam;
                        _decodeChipProperty = (ChipHX6016DecodeParam)dcpp.Clone();
                    }
                    _scanBdProp = value;
                }
            }
        }

        public override void SaveDecodeParam()
        {
            if (_decodeChipProperty != null)
            {
                // The box range of 1 to 16 keeps the resulting register value between 8 and 23.
                _decodeChipProperty.BlankVoltageLevel = (byte)this.numericUpDown_EliminateShadowLevel.Value;
            }
         }

        #region UI Locale Language
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateShadowLevel;
        private System.ComponentModel.IContainer components = null;
        private Label label_LineBlankVoltage;
        private CrystalButton crystalButton_SewndData;
        #endregion UI Locale Language


        public UC_HX6016Decode():base()
        {
            InitializeComponent();

            base.DecodeType = DecodeType.DECODE_HX6016;
        }

        private void UC_HX6016Decode_Load(object sender, EventArgs e)
        {
            if (_decodeChipProperty == null)
                return;

            // The level must fall within the box's 1 to 16 range, because NumericUpDown throws on
            // values outside Minimum and Maximum.
            this.numericUpDown_EliminateShadowLevel.Value = _decodeChipProperty.BlankVoltageLevel;

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out _successStr))
                _successStr = "发送成功！";
            if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out _failStr))
                _failStr = "发送失败！";

            
        }

        private void Bt_Send_Click(object sender, EventArgs e)
        {
            _decodeChipProperty.BlankVoltageLevel = (byte)this.numericUpDown_EliminateShadowLevel.Value;

            // Rebuilds the register byte the same way the level setter does, so level 5 is sent as
            // 12.
            byte Registor = (byte)(_decodeChipProperty.BlankVoltageLevel + 7);
            SendRegDataToHW(0x0200018E, new byte[] { Registor }, "SendDecodeData");

        }

        #region 与服务相关代码：

        /// <summary>
        /// 发送从寄存器中读到的数据到硬件上
        /// </summary>
        public virtual void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into two 16-bit halves: 0x0200018E becomes high 0x0200 and
            // low 0x018E.
            ushort hight = (ushort)(dataAddr >> 16);
            ushort low = (ushort)dataAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(this.SelectedPortName, 0xFE, 0xFF, 0x01, 0xFF, 0xFFFF, hight, low, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, this.CompleteRequestDealing);

            // The outcome is reported through CompleteRequestDealing, which is passed in the
            // request as its completion callback.
            base.ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        ///请求完成包命令信息处理
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Off the UI thread the handler re-invokes itself through Invoke before showing any
            // message box.
            if (!this.InvokeRequired)
            {
                // Success needs all three checks to pass; the success box appears only for the
                // SendDecodeData tag, while the failure box appears for any tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    //发送数据成功
                    if (e.Request.Tag == "SendDecodeData")
                    {
                        //提示发送数据成功
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _successStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    //提示发送数据失败
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _failStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler _deleCompleteRequest = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(_deleCompleteRequest, new object[] { sender, e });
            }
        }

        #endregion 代码：


        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDown_EliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateShadowLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_EliminateShadowLevel
            // 
            this.numericUpDown_EliminateShadowLevel.Location = new System.Drawing.Point(176, 64);
            this.numericUpDown_EliminateShadowLevel.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_EliminateShadowLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EliminateShadowLevel.Name = "numericUpDown_EliminateShadowLevel";
            this.numericUpDown_EliminateShadowLevel.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_EliminateShadowLevel.TabIndex = 310;
            this.numericUpDown_EliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(50, 66);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(120, 18);
            this.label_LineBlankVoltage.TabIndex = 309;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(354, 227);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 311;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // UC_HX6016Decode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.numericUpDown_EliminateShadowLevel);
            this.Controls.Add(this.label_LineBlankVoltage);
            this.Name = "UC_HX6016Decode";
            this.Size = new System.Drawing.Size(459, 281);
            this.Load += new System.EventHandler(this.UC_HX6016Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateShadowLevel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
