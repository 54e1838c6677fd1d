/*
 * Edits the extension register settings of one chip on a scan board, offering a normal view (wake,
 * sleep and execute check boxes plus red, green and blue current gains) and an advanced view (two
 * raw register groups). A private property object, _extendProperty, is the working copy: the
 * ScanBdProp setter clones an incoming chip property into it, and the getter copies it back out
 * before returning. Load fills both views from the working copy. A mode switch reads the outgoing
 * view back into the property before refreshing the other view. Sending first saves the visible
 * view, then writes the two byte groups and waits for each reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    // Exported like the other chips' extend pages, so the chip page loader finds it.
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_AP6111LExtend : UC_ChipExtendBase
    {
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        /// <summary>
        /// Advanced-view editors: ChipExtReg1 shows the first register group and ChipExtReg2 the
        /// second, and their bytes round-trip through the property's group methods.
        /// </summary>
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg2;
        private NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        public System.Windows.Forms.CheckBox checkBox_ExecuteCommand;
        public System.Windows.Forms.CheckBox checkBox_SleepUpMode;
        public System.Windows.Forms.CheckBox checkBox_WakeUpMode;

        #region===========public construct============
        public UC_AP6111LExtend()
        {
            InitializeComponent();
            this.ChipType = ChipType.Chip_AP6111L;
            
        }
        #endregion

        #region===========Public attributes============
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 一个扫描板的属性
        /// </summary>
        ChipAP6111LRGBVExtendProperty _extendProperty = new ChipAP6111LRGBVExtendProperty();
        /// <summary>
        /// Every read of the getter pushes the working copy into the stored scan board property, so
        /// callers always see the latest edits held in _extendProperty.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get 
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipAP6111LRGBVExtendProperty);
                return _scanBoardProperty; 
            }
            set
            {
                // A clone is taken only when the incoming chip property is of this type; otherwise
                // the previous working copy is kept while the scan board property itself is still
                // replaced.
                if (value.ChipPropey is ChipAP6111LRGBVExtendProperty)
                {
                    ChipAP6111LRGBVExtendProperty property = value.ChipPropey as ChipAP6111LRGBVExtendProperty;
                    _extendProperty = (ChipAP6111LRGBVExtendProperty)property.Clone();
                }
                _scanBoardProperty = value;
            }
        }

        #endregion

        #region===Private fields====
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button, so that UpDateModel moves data between the two views; calls
        /// made from Load leave it false and skip that transfer.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True while UpDateModel sets the mode button text, which keeps
        /// crystalButton_expert_TextChanged from rewriting that text.
        /// </summary>
        private bool _isInitUI = false;
        #endregion

        #region===Load Event===
        /// <summary>
        /// Order matters: language strings come first so button labels resolve, then the mode is
        /// applied, then both views are filled. Designer places the expert panel at x=661; moving
        /// it onto the normal panel at (6,8) makes the two overlap, so panel visibility alone picks
        /// the view. The 674-pixel width then covers the 649-pixel panel (right edge 6+649=655).
        /// </summary>
        private void UC_AP6111LExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
         
            //用高级模式启动之后再切到普通模式，不能显示普通模式下面板，当时是因为出现空指针引起的
            InitCurrentGain(_extendProperty);
            UpDateModel(_extendProperty.IsAdvancedMode);

            UpdateNormalUI();
            UpdateAdvancedUI();
            this.panel_Expert.Location = this.panel_Normal.Location;

            //重新设置自身的大小
            this.Size = new Size(674, this.Size.Height);
        }
        #endregion

        #region===Public Functions===============
        /// <summary>
        /// Reads back only the view that is currently shown; the hidden view was already folded
        /// into the property by the last mode switch.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }

            _scanBoardProperty.ChipPropey = _extendProperty;

            //刷新
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipAP6111LRGBVExtendProperty);
        }
        #endregion

        #region===Private Functions=========
        /// <summary>
        /// 语言翻译
        /// </summary>
        private void Translate()
        {
            // Requires StrRegList to hold at least two entries.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);

            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
        }

        /// <summary>
        /// 初始化当前中增益
        /// </summary>
        /// <param name="extendProperty"></param>
        private void InitCurrentGain(ChipAP6111LRGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;
            // Called from Load before UpDateModel, so the gain control has its step info before
            // UpdateNormalUI sets the gains again.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 用已有的寄存器内容赋值UI高级模式界面
        /// </summary>
        private void UpdateAdvancedUI()
        {
            byte[] firstByes = _extendProperty.GetFirstGroupBytes();
            byte[] secondByes = _extendProperty.GetSecondGroupBytes();

            ChipExtReg1.UpdataRegValue(firstByes);
            ChipExtReg2.UpdataRegValue(secondByes);
        }

        /// <summary>
        /// 从高级模式界面获取寄存器内容
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Editors may return fewer than 8 bytes. With 5 bytes, for example, indexes 5 to 7
            // stay 0 in the padded arrays. More than 8 bytes would make Array.Copy throw.
            byte[] firstByes = ChipExtReg1.GetRegValue();
            byte[] secondByes = ChipExtReg2.GetRegValue();

            //由于版本的问题，寄存器地址增多，先拷贝到8字节的数组中
            byte[] regByte = new byte[8];
            byte[] alterByte = new byte[8];
            System.Array.Copy(firstByes, regByte, firstByes.Length);
            System.Array.Copy(secondByes, alterByte, secondByes.Length);

            //将界面数据赋给寄存器
            _extendProperty.FromFirstGroupBytes(regByte);
            _extendProperty.FromSecondGroupBytes(alterByte);
        }

        /// <summary>
        /// 用已有的寄存器内容赋值UI普通模式界面
        /// </summary>
        private void UpdateNormalUI()
        {
            // Setting Checked raises CheckedChanged when the value changes, so this can trigger
            // the execute-command send and the wake/sleep exclusion. If the property has both wake
            // and sleep true, the wake handler clears SleepUpMode first, so the next line reads
            // false and wake wins.
            checkBox_WakeUpMode.Checked = _extendProperty.WakeUpMode;
            checkBox_SleepUpMode.Checked = _extendProperty.SleepUpMode;
            checkBox_ExecuteCommand.Checked = _extendProperty.ExecuteCommand;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }



        /// <summary>
        /// 从普通模式界面获取寄存器内容
        /// </summary>
        private void GetNormalFromUI()
        {
            // Gains are read through out parameters and stored as plain ints with no range check
            // here.
            _extendProperty.WakeUpMode = checkBox_WakeUpMode.Checked;
            _extendProperty.SleepUpMode = checkBox_SleepUpMode.Checked;
            _extendProperty.ExecuteCommand = checkBox_ExecuteCommand.Checked;

            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain,out greenGain,out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }
        #endregion

        #region===点击高级模式和普通模式切换===
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The property flag is flipped before UpDateModel, and _isClick tells UpDateModel to
            // carry the current view's values across.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// The button text names the mode the user can switch to, not the current one.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
                return;

            _isInitUI = true;
            string str = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                //高级模式的界面进行设置
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_expert.Text = str;

                if (_isClick)
                {
                    // The normal view is saved before the advanced editors are refreshed, so
                    // normal-view edits show up in the raw bytes.
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                //普通模式的内容设置
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_expert.Text = str;

                //高级模式换到普通模式的时候

                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                
                //获取最基本的属性值
                UpdateNormalUI();                
            }
            // Keeps the flag matching the panel when called from Load with an explicit mode.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Handles text changes made outside UpDateModel, such as a language update, by
            // reapplying the label that matches panel visibility. Setting Text to the same string
            // raises no further event, so this does not loop.
            if (!_isInitUI)
            {
                string str = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }

                crystalButton_expert.Text = str;
            }
            
        }
        #endregion

        #region===默认设置按钮和发送按钮=======
        /// <summary>
        /// Only the visible view is refreshed after the reset; the hidden one picks up the defaults
        /// on the next mode switch, because each switch reads the shown view and refills the other
        /// from the property.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string str = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult button = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (button == DialogResult.OK)
            { 
                //清空一个扫描板的相关属性
                _extendProperty.SetChipRegisterDefaultValue();

                //刷新
                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipAP6111LRGBVExtendProperty);

                //清空后要刷界面
                if (panel_Expert.Visible)//专家模式
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    // As in UpdateNormalUI, changing checkbox states here can raise their handlers
                    // and send data.
                    UpdateNormalUI();
                }
            }    
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }
        /// <summary>
        /// 发送寄存器值
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
                return;
            // Saving first makes the sent bytes reflect the visible view's current edits.
            SaveDataParam();
            byte[] firstBytes = _extendProperty.GetFirstGroupBytes();
            byte[] secondBytes = _extendProperty.GetSecondGroupBytes();
            string messText = "";
            // The second group is only sent after the first succeeds, and exactly one message box
            // is shown for whichever outcome is reached.
            if (!SendSynchronizeCmd(0x0200008D, firstBytes))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out messText))
                {
                    messText = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if (!SendSynchronizeCmd(0x020000EA, secondBytes))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out messText))
                {
                    messText = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out messText))
                {
                    messText = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, messText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            
        }


        private bool SendSynchronizeCmd(uint address, byte[] data)
        {            
            bool isSuccess = false;
            AutoResetEvent _autoResetHandler = new AutoResetEvent(false);
            // The 32-bit address is split into high and low 16-bit halves; for 0x0200008D these
            // are 0x0200 and 0x008D.
            PackageRequestWriteData request = new PackageRequestWriteData(
            this.SelectedPortName,
            254,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            1,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            (ushort)(address >> 16),(ushort)(address), 0,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            null, false, data, data.Length,
            null, (sender, obj) =>
            {
                // Callback runs when the reply arrives; success needs all three result fields to
                // be good.
                isSuccess = false;
                // All three indicators must show success.
                if (obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.Suc
                    && obj.Request.PackResult == PackageResults.ok)
                {
                    isSuccess = true;
                }
                // The wait may already have timed out and disposed the event, so a late Set is
                // allowed to fail quietly.
                try
                {
                    _autoResetHandler.Set();
                }
                catch (ObjectDisposedException)
                {
                }
            }
            );
            // When the request is not accepted, no callback is waited for and false is returned at
            // once.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                _autoResetHandler.Dispose();
                return false;
            }
            else
            {
                // Blocks the calling thread for up to 5000 ms. A timeout returns false even if a
                // successful reply arrives later.
                bool signaled = _autoResetHandler.WaitOne(5000);
                _autoResetHandler.Dispose();
                if (signaled)
                    return isSuccess;
                else
                    return false;
            }            
        }
        #endregion

        #region===EN/PC 唤醒模式改变的时候 进行发送于高级模式下进行的发送===
        /// <summary>
        /// Runs both on user clicks and when code sets Checked, for example in UpdateNormalUI. It
        /// sends the property's current bytes without reading the views, so unsaved edits in either
        /// view are not included. Send results are ignored.
        /// </summary>
        private void checkBox_ExecuteCommand_CheckedChanged(object sender, EventArgs e)
        {
            _extendProperty.ExecuteCommand = checkBox_ExecuteCommand.Checked;

            //发送高级模式数据
            if (checkBox_ExecuteCommand.Checked)
            {
                byte[] firstBytes = _extendProperty.GetFirstGroupBytes();
                SendSynchronizeCmd(0x0200008D, firstBytes);
                // Pauses the UI thread for 100 ms between the two writes.
                System.Threading.Thread.Sleep(100);
            }

            byte[] secondBytes = _extendProperty.GetSecondGroupBytes();
            SendSynchronizeCmd(0x020000EA, secondBytes);
        }
        #endregion
        #region===进行唤醒模式与休眠模式互斥===
        private void checkBox_WakeUpMode_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking one box clears the other, so both may end up unchecked. Clearing the
            // other box raises its handler, which does nothing because that box is now unchecked.
            if (checkBox_WakeUpMode.Checked)
            {
                checkBox_SleepUpMode.Checked = false;
                _extendProperty.SleepUpMode = false;
            }
        }

        private void checkBox_SleepUpMode_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_SleepUpMode.Checked)
            {
                checkBox_WakeUpMode.Checked = false;
                _extendProperty.WakeUpMode = false;
            }
        }
        #region 可换行填充 [LAYOUT]
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base class
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring; the expert panel's position here is overridden in
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster c = new Nova.Drawing.FontAdjuster();
            crystalButton_expert = new Nova.Control.CrystalButton();
            crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            crystalButton_SewndData = new Nova.Control.CrystalButton();
            panel_Expert = new System.Windows.Forms.Panel();
            ChipExtReg2 = new UC_ChipExtendReg();
            ChipExtReg1 = new UC_ChipExtendReg();
            panel_Normal = new System.Windows.Forms.Panel();
            checkBox_ExecuteCommand = new System.Windows.Forms.CheckBox();
            uC_ChipCurrentGain1 = new NewChip.UC_ChipCurrentGain();
            checkBox_WakeUpMode = new System.Windows.Forms.CheckBox();
            checkBox_SleepUpMode = new System.Windows.Forms.CheckBox();
            panel_Expert.SuspendLayout();
            panel_Normal.SuspendLayout();
            SuspendLayout();
            // 
            // crystalButton_expert
            // 
            crystalButton_expert.AutoEllipsis = true;
            crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_expert.ButtonCornorRadius = 5;
            crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_expert.IsButtonFoucs = false;
            crystalButton_expert.Location = new System.Drawing.Point(22, 454);
            crystalButton_expert.Name = "crystalButton_expert";
            crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            crystalButton_expert.TabIndex = 200;
            crystalButton_expert.Text = "高级模式";
            crystalButton_expert.Transparency = 50;
            crystalButton_expert.UseVisualStyleBackColor = false;
            crystalButton_expert.TextChanged += new System.EventHandler(crystalButton_expert_TextChanged);
            crystalButton_expert.Click += new System.EventHandler(crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            crystalButton_DefalutValue.AutoEllipsis = true;
            crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_DefalutValue.ButtonCornorRadius = 5;
            crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_DefalutValue.IsButtonFoucs = false;
            crystalButton_DefalutValue.Location = new System.Drawing.Point(426, 454);
            crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            crystalButton_DefalutValue.TabIndex = 202;
            crystalButton_DefalutValue.Text = "默认设置";
            crystalButton_DefalutValue.Transparency = 50;
            crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            crystalButton_DefalutValue.Click += new System.EventHandler(crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            crystalButton_SewndData.AutoEllipsis = true;
            crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_SewndData.ButtonCornorRadius = 5;
            crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SewndData.IsButtonFoucs = false;
            crystalButton_SewndData.Location = new System.Drawing.Point(548, 454);
            crystalButton_SewndData.Name = "crystalButton_SewndData";
            crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            crystalButton_SewndData.TabIndex = 201;
            crystalButton_SewndData.Text = "发送";
            crystalButton_SewndData.Transparency = 50;
            crystalButton_SewndData.UseVisualStyleBackColor = false;
            crystalButton_SewndData.Click += new System.EventHandler(crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            panel_Expert.Controls.Add(ChipExtReg2);
            panel_Expert.Controls.Add(ChipExtReg1);
            panel_Expert.Location = new System.Drawing.Point(661, 8);
            panel_Expert.Name = "panel_Expert";
            panel_Expert.Size = new System.Drawing.Size(649, 440);
            panel_Expert.TabIndex = 289;
            // 
            // ChipExtReg2
            // 
            ChipExtReg2.Location = new System.Drawing.Point(335, 12);
            ChipExtReg2.Name = "ChipExtReg2";
            ChipExtReg2.RegName = "第二组寄存器";
            ChipExtReg2.Size = new System.Drawing.Size(311, 150);
            ChipExtReg2.TabIndex = 7;
            // 
            // ChipExtReg1
            // 
            ChipExtReg1.Location = new System.Drawing.Point(15, 12);
            ChipExtReg1.Name = "ChipExtReg1";
            ChipExtReg1.RegName = "第一组寄存器";
            ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            ChipExtReg1.TabIndex = 4;
            // 
            // panel_Normal
            // 
            panel_Normal.AutoScroll = true;
            panel_Normal.Controls.Add(checkBox_SleepUpMode);
            panel_Normal.Controls.Add(checkBox_WakeUpMode);
            panel_Normal.Controls.Add(checkBox_ExecuteCommand);
            panel_Normal.Controls.Add(uC_ChipCurrentGain1);
            panel_Normal.Location = new System.Drawing.Point(6, 8);
            panel_Normal.Name = "panel_Normal";
            panel_Normal.Size = new System.Drawing.Size(649, 440);
            panel_Normal.TabIndex = 203;
            // 
            // checkBox_ExecuteCommand
            // 
            checkBox_ExecuteCommand.AutoSize = true;
            checkBox_ExecuteCommand.Location = new System.Drawing.Point(54, 12);
            checkBox_ExecuteCommand.Name = "checkBox_ExecuteCommand";
            checkBox_ExecuteCommand.Size = new System.Drawing.Size(108, 16);
            checkBox_ExecuteCommand.TabIndex = 421;
            checkBox_ExecuteCommand.Text = "电流增益的唤醒";
            checkBox_ExecuteCommand.UseVisualStyleBackColor = true;
            checkBox_ExecuteCommand.CheckedChanged += new System.EventHandler(checkBox_ExecuteCommand_CheckedChanged);
            // 
            // uC_ChipCurrentGain1
            // 
            uC_ChipCurrentGain1.FontAdjuster = c;
            uC_ChipCurrentGain1.LanguageFileName = "";
            uC_ChipCurrentGain1.LanguageTable = null;
            uC_ChipCurrentGain1.Location = new System.Drawing.Point(30, 137);
            uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            uC_ChipCurrentGain1.ProxyLangName = "";
            uC_ChipCurrentGain1.Size = new System.Drawing.Size(597, 146);
            uC_ChipCurrentGain1.TabIndex = 417;
            // 
            // checkBox_WakeUpMode
            // 
            checkBox_WakeUpMode.AutoSize = true;
            checkBox_WakeUpMode.Location = new System.Drawing.Point(54, 53);
            checkBox_WakeUpMode.Name = "checkBox_WakeUpMode";
            checkBox_WakeUpMode.Size = new System.Drawing.Size(72, 16);
            checkBox_WakeUpMode.TabIndex = 422;
            checkBox_WakeUpMode.Text = "唤醒模式";
            checkBox_WakeUpMode.UseVisualStyleBackColor = true;
            checkBox_WakeUpMode.CheckedChanged += new System.EventHandler(checkBox_WakeUpMode_CheckedChanged);
            // 
            // checkBox_SleepUpMode
            // 
            checkBox_SleepUpMode.AutoSize = true;
            checkBox_SleepUpMode.Location = new System.Drawing.Point(54, 89);
            checkBox_SleepUpMode.Name = "checkBox_SleepUpMode";
            checkBox_SleepUpMode.Size = new System.Drawing.Size(72, 16);
            checkBox_SleepUpMode.TabIndex = 423;
            checkBox_SleepUpMode.Text = "休眠模式";
            checkBox_SleepUpMode.UseVisualStyleBackColor = true;
            checkBox_SleepUpMode.CheckedChanged += new System.EventHandler(checkBox_SleepUpMode_CheckedChanged);
            // 
            // UC_AP6111LExtend
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.AliceBlue;
            Controls.Add(panel_Expert);
            Controls.Add(crystalButton_expert);
            Controls.Add(crystalButton_DefalutValue);
            Controls.Add(crystalButton_SewndData);
            Controls.Add(panel_Normal);
            Name = "UC_AP6111LExtend";
            Size = new System.Drawing.Size(1319, 494);
            Load += new System.EventHandler(UC_AP6111LExtend_Load);
            panel_Expert.ResumeLayout(false);
            panel_Normal.ResumeLayout(false);
            panel_Normal.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
        private IContainer components = null;
        #endregion

    }
}
