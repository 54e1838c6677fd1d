/*
 * Edits HX5011 chip extension parameters on a private working copy that is cloned from the scan
 * board property, then saves the copy back and sends it to the scan boards. The normal view shows
 * the refresh rate, work pattern and RGB current gain; the advanced view shows the same data as
 * two raw register groups. Switching modes reads the view being left into the working copy and
 * redraws the other view from it. Saving reads whichever view is active. Sending first saves, then
 * writes the two groups in order, each with a blocking write that waits up to 5 seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using Nova.Message.Common;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_HX5011Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy that both views read from and write to; the setter of ScanBdProp replaces
        /// it with a clone.
        /// </summary>
        ChipHX5011RGBVExtendProperty _extendProperty = new ChipHX5011RGBVExtendProperty();

        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button, so UpDateModel reads values back from the UI only on a user
        /// switch and not during load.
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// True while UpDateModel sets the button text, so the TextChanged handler does not
        /// overwrite it.
        /// </summary>
        private bool _isInitUI = false;

        #region 变量
        //更新芯片库版本
        public override byte ChipLibVersion
        {
            get
            {
                // Reports chip library version 0 to the base class.
                return 0x00;
            }
        }
        #endregion
        #region 构造函数
        public UC_HX5011Extend()
        {
            InitializeComponent();

            // The chip type is assigned after the designer controls exist, in the constructor
            // rather than in Load.
            ChipType = ChipType.Chip_HX5011;
        }

        private void UC_HX5011Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            // The combo box items must exist before UpdateNormalUI and UpdataRefreshRate set a
            // selection on it.
            InitRefreshRate();
            InitCurrentGain(_extendProperty);
            UpDateModel(_extendProperty.IsAdvancedMode);

            UpdateNormalUI();
            UpdateAdvancedUI();

            // The expert panel is moved onto the normal panel's spot and the width is cut from the
            // designer's 1319 to 674, so only one panel's area is shown and visibility alone
            // chooses the view.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(674, this.Size.Height);

            // Reading ScanBdProp copies the working copy into the board property first. Setting
            // SelectedIndex then raises SelectedIndexChanged, which writes the index back through
            // SaveRefreshRate.
            UpdataRefreshRate();
        }
        #endregion
     
        #region 方法
        #region 实现基类方法、属性
        //设置和获取扩展属性（保存参数）
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Pushes the current working copy into the held board's chip property, so every
                // read of ScanBdProp returns up-to-date values.
                _extendProperty.CopyTo((_scanBoardProperty.ChipPropey as ChipHX5011RGBVExtendProperty));

                return _scanBoardProperty;
            }
            set
            {
                //扩展参数传入的扫描板属性
                if (value.ChipPropey is ChipHX5011RGBVExtendProperty)
                {
                    // 芯片属性
                    ChipHX5011RGBVExtendProperty extendProperte = value.ChipPropey as ChipHX5011RGBVExtendProperty;
                    //芯片属性。获取芯片类型的参数
                    _extendProperty = (ChipHX5011RGBVExtendProperty)extendProperte.Clone();
                }
                _scanBoardProperty = value;
            }
        }

        //保存对应的芯片参数
        public override void SaveDataParam()
        {
            // 高级模式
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

            // From here on the board property holds the working object itself, so the CopyTo
            // below, run through the ScanBdProp getter, copies into that same object.
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipHX5011RGBVExtendProperty));
        }
        #endregion

        #region 界面数据设置
        //翻译
        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            // Register group captions come from StrRegList, which needs at least two entries.
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];

        }

        private void InitCurrentGain(ChipHX5011RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return;
            }

            // Reads from the field rather than the parameter; the parameter serves only in the
            // null check.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void InitRefreshRate()
        {
            // Items are cleared first so that reloading does not add them twice. Their indexes 0,
            // 1 and 2 are the values stored as RefreshRate.
            comboBox_RefreshRate.Items.Clear();
            comboBox_RefreshRate.Items.Add("2000");
            comboBox_RefreshRate.Items.Add("4000");
            comboBox_RefreshRate.Items.Add("8000");
        }

        private void UpdataRefreshRate()
        {
            if(ScanBdProp == null)
            {
                return;
            }

            // The stored byte is used directly as a combo index, so it must be 0, 1 or 2 to fit
            // the three items.
            int indexRate = (ScanBdProp.ChipPropey as ChipHX5011RGBVExtendProperty).RefreshRate;
            comboBox_RefreshRate.SelectedIndex = indexRate;
        }
        #endregion

        #region 界面显示交互
        //更新高级模式界面
        private void UpdateAdvancedUI()
        {
            byte[] firstGBytes = _extendProperty.GetFirstGroupBytes();
            byte[] secondGBytes = _extendProperty.GetSecondGroupBytes();

            ChipExtReg1.UpdataRegValue(firstGBytes);
            ChipExtReg2.UpdataRegValue(secondGBytes);
        }

        //获取高级模式参数
        private void GetAdvancedFromUI()
        {
            byte[] firstGBytes = ChipExtReg1.GetRegValue();
            byte[] secondGBytes = ChipExtReg2.GetRegValue();

            // Both groups are padded to 8 bytes, with zeros after the copied bytes, so each
            // register group read from the UI must be at most 8 bytes long.
            byte[] forTemp = new byte[8];
            byte[] secTemp = new byte[8];

            Array.Copy(firstGBytes, forTemp, firstGBytes.Length);
            Array.Copy(secondGBytes, secTemp, secondGBytes.Length);

            // While the advanced view is visible, the byte at index 6 of the first group is forced
            // to 1 whatever the editor holds.
            if (panel_Expert.Visible)
            {
                forTemp[6] = 1;
            }           

            _extendProperty.FromFirstGroupBytes(forTemp);
            _extendProperty.FromSecondGroupBytes(secTemp);
        }

        //更新普通模式界面
        private void UpdateNormalUI()
        {
            //刷新率
            SetComBoxControlValue(comboBox_RefreshRate, _extendProperty.RefreshRate);
            checkBox_WorkPattern.Checked = _extendProperty.WorkPattern;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

        }

        //获取普通模式参数
        private void GetNormalFromUI()
        {
            //刷新率
            _extendProperty.RefreshRate = (byte)comboBox_RefreshRate.SelectedIndex;
            _extendProperty.WorkPattern = checkBox_WorkPattern.Checked;

            int redGrayScale;
            int greenGrayScale;
            int blueGrayScale;
            // The three gains are read together from the gain control and assigned one by one to
            // the working copy.
            uC_ChipCurrentGain1.GetCurrentGain(out redGrayScale, out greenGrayScale, out blueGrayScale);
            _extendProperty.RedGain = redGrayScale;
            _extendProperty.GreenGain = greenGrayScale;
            _extendProperty.BlueGain = blueGrayScale;

        }
        #endregion
        #endregion

        #region 交互事件
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // The flag is toggled before UpDateModel, which sets it again from its argument at the
            // end.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        #region 界面数据交互
        private void UpDateModel(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            // Raised around the Text changes below so that crystalButton_expert_TextChanged leaves
            // them as they are.
            _isInitUI = true;
            string prompt = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                // A localized label is used when the language table has the key; otherwise the
                // built-in text is the fallback.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out prompt))
                {
                    prompt = "普通模式";
                }
                crystalButton_expert.Text = prompt;

                if (_isClick)
                {
                    // Normal values are read into the working copy before the register view is
                    // redrawn, so the registers reflect edits made in normal mode.
                    GetNormalFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out prompt))
                {
                    prompt = "高级模式";
                }
                crystalButton_expert.Text = prompt;

                if (_isClick)
                {
                    // Register values are read before UpdateNormalUI, so normal fields reflect
                    // edits made in the register editors.
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }

            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

 
        

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Acts only on text changes made outside UpDateModel and re-applies the label that
            // matches the visible panel.
            if (!_isInitUI)
            {
                string prompt = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out prompt))
                    {
                        prompt = "普通模式";
                    }
                }
                else
                {

                    // This branch looks up "SeniorSMode", while UpDateModel uses "AdvancedMode"
                    // for the same state.
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out prompt))
                    {
                        prompt = "高级模式";
                    }
                }
                crystalButton_expert.Text = prompt;
            }
        }

       
        #endregion


        #region 小按钮交互

   
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string sinfo = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            // Nothing is reset unless the user confirms with OK.
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, sinfo, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if(dr == DialogResult.OK)
            {
                // The defaults are pushed into the board property at once, before the visible view
                // is redrawn from them.
                _extendProperty.SetChipRegisterDefaultValue();

                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipHX5011RGBVExtendProperty));

                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        #region Send Data
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Saving first makes the bytes sent match what the UI shows.
            SaveDataParam();

            byte[] firstGBytes = _extendProperty.GetFirstGroupBytes();
            byte[] secondGBytes = _extendProperty.GetSecondGroupBytes();

            string sinfo = "";
            // The second group is written only if the first succeeds, and exactly one message box
            // reports the outcome.
            if (!(SendSynchronizeCmd(0x0200008D, firstGBytes)))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out sinfo))
                {
                    sinfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sinfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if (!(SendSynchronizeCmd(0x020000EA, secondGBytes)))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out sinfo))
                {
                    sinfo = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sinfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out sinfo))
                {
                    sinfo = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sinfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        private bool SendSynchronizeCmd(UInt32 address, byte[] data)
        {
            bool isSuccess = false;
            // Created unsignaled; the completion callback signals it, and the calling thread
            // blocks on it below.
            AutoResetEvent ewh = new AutoResetEvent(false);

            // The 32-bit address is split into high and low 16-bit words; 0x0200008D becomes
            // 0x0200 and 0x008D. Broadcast sender, port and scan board addresses send the write to
            // all boards.
            PackageRequestWriteData request = new PackageRequestWriteData(
                SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (UInt16)(address >> 16), (UInt16)(address),
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null, false, data, data.Length, null,
                (sender, obj) =>
                {
                    isSuccess = false;
                    // All three of a zero ack code, a successful comm result and a successful pack
                    // result are needed for success.
                    if (obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.Success && obj.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    ewh.Set();

                }
            );
            // If the request is not accepted, the method returns false without waiting.
            if (!(ServerProxy.SendRequestWriteData(request)))
            {
                return false;
            }
            // No callback within 5000 ms counts as failure, whatever the callback later sets.
            if (!ewh.WaitOne(5000))
            {
                return false;
            }

            return isSuccess;
        }
        #endregion

        #endregion

        #endregion

        #region 行扫描
        /// <summary>
        /// 行扫刷新率
        /// </summary>
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();
        }

        /// <summary>
        /// Writes the selected index straight into the board's chip property rather than into the
        /// working copy.
        /// </summary>
        private void SaveRefreshRate()
        {
            if (_scanBoardProperty == null)
            {
                return;
            }

            // When nothing is selected (index -1), index 1 is stored instead.
            int temp = 1;
            if (comboBox_RefreshRate.SelectedIndex != -1)
            {
                temp = comboBox_RefreshRate.SelectedIndex;
            }
            (_scanBoardProperty.ChipPropey as ChipHX5011RGBVExtendProperty).RefreshRate =(byte)temp; 
        }

        #endregion
    }
}
