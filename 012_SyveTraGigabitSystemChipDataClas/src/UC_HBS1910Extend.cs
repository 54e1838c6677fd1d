/*
 * Provides a WinForms control, exported through MEF as UC_ChipExtendBase, that edits the HBS1910
 * extended registers held in a ChipHBS1910RGBVExtendProperty and sends them to scan boards. The
 * host passes in a ScanBoardProperty through ScanBdProp; its ChipPropey becomes _extendProperty,
 * and the getter puts that object back before returning. Two overlapping panels edit the same
 * property object. The expert panel edits the first register group through uC_ChipExtendRegFirst,
 * and the normal panel edits the second group through six hex text boxes plus the current-gain
 * control. SaveDataParam reads whichever view IsAdvancedMode names, and sending saves first, then
 * writes group one and then group two, waiting up to five seconds for each reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扩展寄存器设置UI接口的导出类
    ///   SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase，扩展寄存器设置UI接口
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public class UC_HBS1910Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region variables
        /// <summary>
        /// 扩展寄存器参数变量，包括:扩展寄存器的数据部分
        /// </summary>
        private ChipHBS1910RGBVExtendProperty _extendProperty = new ChipHBS1910RGBVExtendProperty();

        /// <summary>
        /// Holds the board property last set by the host, or a fresh empty one until the host sets
        /// it.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        #endregion

        #region properties

        /// <summary>
        ///  器件库版本，类型Byte
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 配置驱动芯片的参数，类型为Nova.LCT.GigabitSystem.Common.ScanBoardProperty
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // ChipPropey is reassigned on every read, so the returned object always carries
                // _extendProperty, even if the setter stored a property whose ChipPropey was of
                // another type.
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // Only a ChipHBS1910RGBVExtendProperty replaces the extended values. With any
                // other ChipPropey type the old _extendProperty stays, but the board property
                // itself is still taken.
                if (value.ChipPropey is ChipHBS1910RGBVExtendProperty)
                {
                    ChipHBS1910RGBVExtendProperty temp = value.ChipPropey as ChipHBS1910RGBVExtendProperty;
                    // 因为获取器件的扩展参数（可能）会用到箱体参数，所以将驱动芯片的扩展参数也保存下来
                    _extendProperty = temp;
                }
                // 取出器件扩展参数后，将参数保存到全局变量中
                _scanBoardProperty = value;
            }
        }
        #endregion

        #region others
        /// <summary>
        /// Set by the mode button so that UpDataMode reads the view being left before it fills the
        /// other one, then cleared. At load it is false, so the view is only filled from
        /// _extendProperty and nothing is read back.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDataMode writes the button text, so the TextChanged handler does not write
        /// it again.
        /// </summary>
        private bool _isInitUI = false;
        #endregion
        #region method

        /// <summary>
        ///  扩展寄存器设置界面初始化方法
        /// </summary>
        public UC_HBS1910Extend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_HBS1910;
        }

        /// <summary>
        /// 作为用户交互界面的一部分， 调用此接口保存了用户通过UI画面设置的一些参数
        /// </summary>
        public override void SaveDataParam()
        {
            // The stored mode picks the view whose values are current, because the hidden view may
            // hold stale values.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            // Writes the collected values into the board property's ChipPropey so the host sees
            // them through _scanBoardProperty.
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
        }
        #endregion
        #region  event


        private void UC_HBS1910Extend_Load(object sender, EventArgs e)
        {
            // Languages and register names come first, then the gains. UpDataMode then fills the
            // view for the stored mode; since _isClick is false here, no view is read back.
            UpdateLanguage();
            Translate();
            InitCurrentGain();
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The expert panel is laid out at x=644. Moving it onto the normal panel and narrowing
            // the control to 644 pixels makes the two panels overlap, so only Visible decides
            // which one shows.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(644, Size.Height);
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Defaults go into _extendProperty and are then shown in whichever panel is visible,
            // and the mode flag is reset to match that panel.
            _extendProperty.SetChipRegisterDefaultValue();
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUC();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven so the edits in the view being left carry over to
            // the other view.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // Outside UpDataMode, any text change is replaced by the label for the mode the button
            // switches to: the normal-mode text while the expert panel shows, the advanced-mode
            // text otherwise.
            if (!_isInitUI)
            {
                string modeTxt = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out modeTxt))
                        modeTxt = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out modeTxt))
                        modeTxt = "高级模式";
                }
                crystalButton_Advance.Text = modeTxt;
            }
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox textBox = (TextBox)sender;
                string illegalData = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", LanguageTable, out illegalData))
                    illegalData = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                // More than two characters cannot be a single hex byte, so for example "1FF" is
                // rejected here before it is parsed.
                if (textBox.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        illegalData, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    // Resets the box to "00" and cancels validation so focus stays on it.
                    textBox.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }
                try
                {
                    // Parses only as a test: text such as "G1" throws and takes the catch path
                    // below.
                    Convert.ToByte(textBox.Text, 16);
                }
                catch (Exception y)
                {
                    y.ToString();
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        illegalData, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    textBox.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion
        #region UI

        /// <summary>
        /// 翻译其他窗体变量
        /// </summary>
        void Translate()
        {
            this.uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            // The first register control's caption is the first entry of StrRegList.
            this.uC_ChipExtendRegFirst.RegName = StrRegList[0];
        }

        void InitCurrentGain()
        {
            // If any colour property is null, the method returns and the gain control keeps its
            // previous values.
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain,
                                                    _extendProperty.GreenGain,
                                                    _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新高级模式画面（第一组寄存器界面）
        /// </summary>
        void UpdateAdvanceUC()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;
            // The first group's bytes are shown only in the expert control.
            byte[] val = _extendProperty.GetFirstGroupBytes();
            this.uC_ChipExtendRegFirst.UpdataRegValue(val);
        }

        void GetDataFromAdvance()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
                return;
            byte[] val = this.uC_ChipExtendRegFirst.GetRegValue();
            // The expert bytes are copied into an 8-byte buffer that is zero-filled past their
            // end: six bytes in leaves indexes 6 and 7 at 0. More than eight bytes would make
            // Array.Copy throw.
            byte[] regData = new byte[8];
            Array.Copy(val, regData, val.Length);
            if (panel_Expert.Visible)
            {
                // Index 6 is forced to 1 only while the expert panel is visible. When UpDataMode
                // leaves expert mode it hides the panel first, so the copied value is kept.
                regData[6] = 1;
            }
            _extendProperty.FromFirstGroupBytes(regData);
        }

        /// <summary>
        /// 更新普通模式画面（第二组寄存器）
        /// </summary>
        void UpdateOrdinaryUI()
        {
            // The second group fills the six boxes; UpdataRegValue ignores arrays shorter than six
            // bytes.
            byte[] val = _extendProperty.GetSecondGroupBytes();
            UpdataRegValue(val);
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain,
                                                    _extendProperty.GreenGain,
                                                    _extendProperty.BlueGain);
        }

        void GetDataFromOrdinary()
        {
            int value1, value2, value3;
            // The gains are stored before the boxes are parsed. Convert.ToByte throws on text that
            // is not hex, which would leave the gains updated but the register bytes not.
            this.uC_ChipCurrentGain1.GetCurrentGain(out value1, out value2, out value3);
            _extendProperty.RedGain = value1;
            _extendProperty.GreenGain = value2;
            _extendProperty.BlueGain = value3;
            byte[] val = GetRegValue();
            _extendProperty.FromSecondGroupBytes(val);
        }

        private void UpDataMode(Boolean enable)
        {
            // Covers the button text changes below so crystalButton_Advance_TextChanged leaves
            // them alone.
            _isInitUI = true;
            string modeTxt = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out modeTxt))
                    modeTxt = "普通模式";
                crystalButton_Advance.Text = modeTxt;
                // On a user switch, the normal view is read first so its edits reach the expert
                // view through _extendProperty.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUC();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out modeTxt))
                    modeTxt = "高级模式";
                crystalButton_Advance.Text = modeTxt;
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The mode is stored only after the views are swapped, so SaveDataParam then reads the
            // view now shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 界面显示寄存器
        /// </summary>
        /// <param name="grgbRegdata"></param>
        private void UpdataRegValue(byte[] grgbRegdata)
        {
            // Arrays shorter than six bytes leave every box unchanged.
            if (grgbRegdata == null || grgbRegdata.Length < 6)
                return;
                // Each byte pair is swapped across the boxes: byte 0 goes to box 2 and byte 1 to
                // box 1. Box 1 sits at x=10 and box 2 at x=82, so on screen the order is
                // 1,0,3,2,5,4. GetRegValue uses the same mapping, so a round trip keeps the order.
                textBox_2ByteReg.Text = grgbRegdata[0].ToString("X2");
                textBox_1ByteReg.Text = grgbRegdata[1].ToString("X2");

                textBox_4ByteReg.Text = grgbRegdata[2].ToString("X2");
                textBox_3ByteReg.Text = grgbRegdata[3].ToString("X2");

                textBox_6ByteReg.Text = grgbRegdata[4].ToString("X2");
                textBox_5ByteReg.Text = grgbRegdata[5].ToString("X2");
        }
        /// <summary>
        /// 获取界面寄存器值
        /// </summary>
        /// <returns></returns>
        private byte[] GetRegValue()
        {
            // The inverse of UpdataRegValue, producing exactly six bytes.
            byte[] grgbRegdata = new byte[6];
            grgbRegdata[0] = Convert.ToByte(textBox_2ByteReg.Text, 16);
            grgbRegdata[1] = Convert.ToByte(textBox_1ByteReg.Text, 16);

            grgbRegdata[2] = Convert.ToByte(textBox_4ByteReg.Text, 16);
            grgbRegdata[3] = Convert.ToByte(textBox_3ByteReg.Text, 16);

            grgbRegdata[4] = Convert.ToByte(textBox_6ByteReg.Text, 16);
            grgbRegdata[5] = Convert.ToByte(textBox_5ByteReg.Text, 16);
            return grgbRegdata;
        }
        #endregion

        private void SendExtendData()
        {
            // Saving first means the bytes sent are the values now on screen, not values from an
            // earlier save.
            SaveDataParam();
            byte[] firstGroupBytes = null;
            byte[] secondGroupBytes = null;
            firstGroupBytes = _extendProperty.GetFirstGroupBytes();
            secondGroupBytes = _extendProperty.GetSecondGroupBytes();
            string state = "";
            bool suucess = true;
            // The second group is sent only if the first write succeeds, and a failure of either
            // gives the same failure message.
            if (SendSynchronizeCmd(0x0200008D, firstGroupBytes))
            {
                if (!SendSynchronizeCmd(0x020000EA, secondGroupBytes))
                {
                    suucess = false;
                }
            }
            else
            {
                suucess = false;
            }

            if (suucess)
            {
                if (!Common.CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out state))
                    state = "发送成功！";
            }
            else
            {
                if (!Common.CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out state))
                    state = "发送失败！";
            }
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm,
            state, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
        }
        /// <summary>
        /// 同步发送扩展寄存器数据组指令
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            Boolean isSuccess = false;
            // Blocks the UI thread until the completion callback signals or five seconds pass.
            System.Threading.AutoResetEvent requestCompletedEvent = new System.Threading.AutoResetEvent(false);
            // The write is broadcast on SelectedPortName to all senders, ports and scan boards.
            // The address is split into 16-bit halves: 0x0200008D becomes 0x0200 and 0x008D.
            Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(
                    SelectedPortName,
                    254,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    1,            // 客户端数据通道
                    SystemAddress.PORT_BROADCAST_ADDRESS, // 向所有的端口发送
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,                        // 向所有扫描板发送
                    (UInt16)(address >> 16),     // 寄存器组地址高16位
                    (UInt16)(address),
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // 命令包超时值
                    null,
                    false,
                    data, // 交互数据
                    data.Length, null,
                    (object sender, Nova.Message.Common.CompletePackageRequestEventArgs obj) =>
                    {
                        // Success needs all three at once: ack code 0, a successful communication
                        // result and a package result of ok.
                        isSuccess = false;
                        //发送结果判断
                        if (obj.Request.AckCode == 0 &&
                            obj.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                            obj.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                        {
                            isSuccess = true;
                        }
                        // After a timeout the event is already disposed, so a late callback's Set
                        // call is caught here instead of throwing.
                        try
                        {
                            requestCompletedEvent.Set();
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                    });

            // If the send call reports failure, the method returns false at once without waiting.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                requestCompletedEvent.Dispose();
                return false;
            }
            //设置5s超时时间
            bool signaled = requestCompletedEvent.WaitOne(5 * 1000);
            requestCompletedEvent.Dispose();
            // On a timeout the result is false even if a late callback sets isSuccess, because the
            // flag is read only after a signal.
            if (!signaled)
                return false;
            return isSuccess;
        }

        #region designer
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFirst;
        private System.Windows.Forms.Panel panel_Expert;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label ModeSetting;
        private System.Windows.Forms.TextBox textBox_2ByteReg;
        private System.Windows.Forms.TextBox textBox_3ByteReg;
        private System.Windows.Forms.TextBox textBox_4ByteReg;
        private System.Windows.Forms.TextBox textBox_5ByteReg;
        private System.Windows.Forms.TextBox textBox_6ByteReg;
        private System.Windows.Forms.TextBox textBox_1ByteReg;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only components is disposed here; the child controls go through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both 624x255 panels and the buttons. It wires Load, the three button handlers,
        /// the Advance TextChanged guard and the shared Validating handler on all six hex boxes.
        /// The control starts 1279 pixels wide, and the Load handler narrows it to 644.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.ModeSetting = new System.Windows.Forms.Label();
            this.textBox_2ByteReg = new System.Windows.Forms.TextBox();
            this.textBox_3ByteReg = new System.Windows.Forms.TextBox();
            this.textBox_4ByteReg = new System.Windows.Forms.TextBox();
            this.textBox_5ByteReg = new System.Windows.Forms.TextBox();
            this.textBox_6ByteReg = new System.Windows.Forms.TextBox();
            this.textBox_1ByteReg = new System.Windows.Forms.TextBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(406, 275);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_DefalutValue.TabIndex = 301;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(527, 275);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 28);
            this.crystalButton_Send.TabIndex = 300;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(12, 13);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(376, 159);
            this.uC_ChipExtendRegFirst.TabIndex = 302;
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoSize = true;
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_Expert.Location = new System.Drawing.Point(644, 7);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(624, 255);
            this.panel_Expert.TabIndex = 318;
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(15, 275);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 319;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.ModeSetting);
            this.panel_Normal.Controls.Add(this.textBox_2ByteReg);
            this.panel_Normal.Controls.Add(this.textBox_3ByteReg);
            this.panel_Normal.Controls.Add(this.textBox_4ByteReg);
            this.panel_Normal.Controls.Add(this.textBox_5ByteReg);
            this.panel_Normal.Controls.Add(this.textBox_6ByteReg);
            this.panel_Normal.Controls.Add(this.textBox_1ByteReg);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Location = new System.Drawing.Point(10, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(624, 255);
            this.panel_Normal.TabIndex = 320;
            // 
            // ModeSetting
            // 
            this.ModeSetting.AutoEllipsis = true;
            this.ModeSetting.Location = new System.Drawing.Point(8, 13);
            this.ModeSetting.Name = "ModeSetting";
            this.ModeSetting.Size = new System.Drawing.Size(100, 23);
            this.ModeSetting.TabIndex = 317;
            this.ModeSetting.Text = "模式设置";
            this.ModeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_2ByteReg
            // 
            this.textBox_2ByteReg.Location = new System.Drawing.Point(82, 43);
            this.textBox_2ByteReg.Name = "textBox_2ByteReg";
            this.textBox_2ByteReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_2ByteReg.TabIndex = 316;
            this.textBox_2ByteReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_3ByteReg
            // 
            this.textBox_3ByteReg.Location = new System.Drawing.Point(154, 43);
            this.textBox_3ByteReg.Name = "textBox_3ByteReg";
            this.textBox_3ByteReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_3ByteReg.TabIndex = 315;
            this.textBox_3ByteReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_4ByteReg
            // 
            this.textBox_4ByteReg.Location = new System.Drawing.Point(226, 43);
            this.textBox_4ByteReg.Name = "textBox_4ByteReg";
            this.textBox_4ByteReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_4ByteReg.TabIndex = 314;
            this.textBox_4ByteReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_5ByteReg
            // 
            this.textBox_5ByteReg.Location = new System.Drawing.Point(298, 43);
            this.textBox_5ByteReg.Name = "textBox_5ByteReg";
            this.textBox_5ByteReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_5ByteReg.TabIndex = 313;
            this.textBox_5ByteReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_6ByteReg
            // 
            this.textBox_6ByteReg.Location = new System.Drawing.Point(370, 43);
            this.textBox_6ByteReg.Name = "textBox_6ByteReg";
            this.textBox_6ByteReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_6ByteReg.TabIndex = 312;
            this.textBox_6ByteReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_1ByteReg
            // 
            this.textBox_1ByteReg.Location = new System.Drawing.Point(10, 43);
            this.textBox_1ByteReg.Name = "textBox_1ByteReg";
            this.textBox_1ByteReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_1ByteReg.TabIndex = 311;
            this.textBox_1ByteReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(10, 95);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(601, 141);
            this.uC_ChipCurrentGain1.TabIndex = 310;
            // 
            // UC_HBS1910Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_HBS1910Extend";
            this.Size = new System.Drawing.Size(1279, 322);
            this.Load += new System.EventHandler(this.UC_HBS1910Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
