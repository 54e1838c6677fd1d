/*
 * Edits the DP5125H chip's extended register settings and sends them, in a panel with two modes.
 * The normal view has a double-latch checkbox and three per-colour current gains from 0 to 7. The
 * advanced view shows a register group through ChipExtReg1. _extendProperty holds the working
 * settings, and ScanBdProp exchanges them with the host through _scanBoardProperty. Loading
 * translates the text, fills both views and then shows the saved mode; switching modes moves
 * values between the views through _extendProperty. Send saves the active view and broadcasts the
 * register bytes, while the checkbox writes its own two-byte command at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

using SyveTra.GigabitSystem.DataClass;
using Nova.Lct.Framework.Global;
using Nova.Windows.Forms;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_DP5125HExtend : UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// The mode button sets this just before calling UpDateModel, so values move between the
        /// views only on a user toggle. UpDateModel clears it after use.
        /// </summary>
        private bool _isClick = false;//用于表示模式切换是否由点击造成
        /// <summary>
        /// Stays true while UpDateModel rewrites the button text, so that
        /// crystalButton_expert_TextChanged skips its own rewrite during that time.
        /// </summary>
        private bool _isInitUI = false;//用于表示当前UI初始化状态
        /// <summary>
        /// Working settings that both views edit. Whenever ScanBdProp is set with a chip property
        /// of this type, a clone of it replaces this object.
        /// </summary>
        ChipDP5125HRGBVExtendProperty _extendProperty = new ChipDP5125HRGBVExtendProperty();
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        string[] _strEnergySavingMode = new string[] { "常规模式", "节能模式1", "节能模式2" };

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The getter pushes the working settings into the scan board's chip property before
        /// returning it. The setter stores a Clone of a matching chip property as the working copy.
        /// If the chip property is of another type, the previous working copy is kept, but
        /// _scanBoardProperty is still replaced.
        /// </summary>
        public override Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP5125HRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                if (value.ChipPropey is ChipDP5125HRGBVExtendProperty)
                {
                    ChipDP5125HRGBVExtendProperty temp = value.ChipPropey as ChipDP5125HRGBVExtendProperty;
                    _extendProperty = temp.Clone() as ChipDP5125HRGBVExtendProperty;
                }
                _scanBoardProperty = value;
            }
        }

        public UC_DP5125HExtend()
        {
            InitializeComponent();
            this.ChipType = ChipType.Chip_DP5125H;
        }

        /// <summary>
        /// Language and translation run first so that the register name and the mode button text
        /// come from the loaded tables. Both views are filled before UpDateModel, so whichever
        /// panel becomes visible already holds values.
        /// </summary>
        private void UC_DP5125HExtend_Load(object sender, EventArgs e)
        {
            //多语言
            base.UpdateLanguage();

            //翻译
            Translate();

            //更新UI显示
            UpdateAdvancedUI();
            UpdateNormalUI();

            //首先更新使能状态，来获取当前保存的参数
            UpDateModel(_extendProperty.IsAdvancedMode);

            // Places the expert panel on top of the normal one and narrows the control to 654
            // pixels. Switching views is then only a matter of the expert panel's visibility.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new System.Drawing.Size(654, this.Size.Height);
        }

        /// <summary>
        /// Reads whichever view is active into _extendProperty, then points the scan board property
        /// at it. ScanBdProp's getter then copies _extendProperty onto that same object.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                //获取高级UI设定的参数
                GetAdvancedFromUI();
                this._extendProperty.IsAdvancedMode = true;
            }
            else
            {
                //获取普通UI设定的参数
                GetNormalFromUI();
                this._extendProperty.IsAdvancedMode = false;
            }
            this._scanBoardProperty.ChipPropey = this._extendProperty;
            this._extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipDP5125HRGBVExtendProperty);
        }

        /// <summary>
        /// ChipExtReg1 needs its own language update and takes its register name from
        /// StrRegList[0]. The energy-saving mode names are localized in place, each passing its
        /// current text as the fallback.
        /// </summary>
        private void Translate()
        {
            //寄存器UI多语言
            this.ChipExtReg1.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.ChipExtReg1.RegName = StrRegList[0];

            //节能模式
            this._strEnergySavingMode[0] = this.GetLangControlText(LanguageTable, "ConventionalMode", this._strEnergySavingMode[0]);
            this._strEnergySavingMode[1] = this.GetLangControlText(LanguageTable, "EnergySavingMode1", this._strEnergySavingMode[1]);
        }

        /// <summary>
        /// 根据saveparam更新高级UI显示状态
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // If any of the three colour properties is null, the register view is left unchanged.
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            this.ChipExtReg1.UpdataRegValue(data);
        }

        /// <summary>
        /// 根据UI状态更新saveparam
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (this._extendProperty == null || this._extendProperty.RedProperty == null || this._extendProperty.GreenProperty == null || this._extendProperty.BlueProperty == null)
            {
                return;
            }
            // The register view's bytes go into an 8-byte buffer, so a shorter read leaves the
            // tail zero. For example, 5 bytes leave indexes 5 to 7 at 0. More than 8 bytes would
            // make Array.Copy throw.
            byte[] data = this.ChipExtReg1.GetRegValue();
            byte[] dataToByte = new byte[8];
            Array.Copy(data, dataToByte, data.Length);
            this._extendProperty.FromSpecialGroupBytes(dataToByte);
        }

        private void UpdateNormalUI()
        {
            // The box is synced from the saved flag without the handler, so no mode write is sent.
            this.checkBox_SettingMySelf.CheckedChanged -= new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            this.checkBox_SettingMySelf.Checked = _extendProperty.IsDoubleChip;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // Gains are loaded into the boxes only in double-latch mode; otherwise the boxes keep
            // their values but are disabled. A saved gain above the box Maximum of 7 would make
            // the Value setter throw ArgumentOutOfRangeException.
            if (this.checkBox_SettingMySelf.Checked)
            {
                numericUpDown_InflectionPiont_R.Value = _extendProperty.RedGain;
                numericUpDown_InflectionPiont_G.Value = _extendProperty.GreenGain;
                numericUpDown_InflectionPiont_B.Value = _extendProperty.BlueGain;
                numericUpDown_InflectionPiont_R.Enabled = true;
                numericUpDown_InflectionPiont_G.Enabled = true;
                numericUpDown_InflectionPiont_B.Enabled = true;
            }
            else
            {
                numericUpDown_InflectionPiont_R.Enabled = false;
                numericUpDown_InflectionPiont_G.Enabled = false;
                numericUpDown_InflectionPiont_B.Enabled = false;
            }
        }

        /// <summary>
        /// When the checkbox is unchecked, all three gains are saved as 0 whatever the boxes show.
        /// For example, R set to 3 with the box unchecked saves RedGain 0.
        /// </summary>
        private void GetNormalFromUI()
        {
            if (this.checkBox_SettingMySelf.Checked)
            {
                _extendProperty.RedGain = (int)numericUpDown_InflectionPiont_R.Value;
                _extendProperty.GreenGain = (int)numericUpDown_InflectionPiont_G.Value;
                _extendProperty.BlueGain = (int)numericUpDown_InflectionPiont_B.Value;
            }
            else
            {
                _extendProperty.RedGain = 0;
                _extendProperty.GreenGain = 0;
                _extendProperty.BlueGain = 0;
            }
        }

        #region 模式切换

        /// <summary>
        /// Flips the saved mode flag and marks the switch as made by the user, which UpDateModel
        /// needs in order to carry values across.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            this._extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// When enable is true, the expert panel is shown and the button shows the normal-mode
        /// text, the mode a click would switch to. On a click into advanced mode, the normal gains
        /// are saved first and the register view is then refreshed from them. On a click back, the
        /// register bytes are read first. UpdateNormalUI runs on every switch to normal, including
        /// at load. A null scan board or null settings skips everything, including the mode flag.
        /// </summary>
        private void UpDateModel(bool enable)
        {
            if (this._scanBoardProperty == null || this._extendProperty == null)
            {
                return;
            }
            // Keeps the button text assignments below from being rewritten by
            // crystalButton_expert_TextChanged.
            this._isInitUI = true;
            string strLog = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                // The out parameter overwrites any earlier value, so the fallback text is set
                // again when the lookup fails.
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strLog))
                {
                    strLog = "普通模式";
                }
                this.crystalButton_Advance.Text = strLog;
                if (this._isClick)
                {
                    this.GetNormalFromUI();
                    this.UpdateAdvancedUI();
                    this._isClick = false;
                }
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out strLog))
                {
                    strLog = "高级模式";
                }
                this.crystalButton_Advance.Text = strLog;
                if (this._isClick)
                {
                    this.GetAdvancedFromUI();
                    this._isClick = false;
                }
                this.UpdateNormalUI();
            }
            this._extendProperty.IsAdvancedMode = enable;
            this._isInitUI = false;
        }

        /// <summary>
        /// Sets the button label again when its text changes outside UpDateModel. The language key
        /// is chosen by whether the expert panel is visible.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!this._isInitUI)
            {
                string str = "高级模式";
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out str))
                    {
                        str = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = str;
            }
        }

        /// <summary>
        /// After the user confirms, defaults are written to _extendProperty and to the scan board
        /// property. Only the visible view is refreshed, and the mode flag is set to match that
        /// view.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strLog = this.GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, strLog, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                this._scanBoardProperty.ChipPropey = this._extendProperty;
                this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipDP5125HRGBVExtendProperty);
                if (this.panel_Expert.Visible)
                {
                    this._extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    this._extendProperty.IsAdvancedMode = false;
                    UpdateNormalUI();
                }
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// SaveDataParam runs first so that the bytes sent reflect the active view. The register
        /// group then goes to address 0x1B000000 under its tag.
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }
            this.SaveDataParam();
            byte[] data = this._extendProperty.GetSpecialGroupBytes();
            SendDataToHW(0x1B000000, "SendRegistorDataToHW", data);
        }

        #region 规范代码
        /// <summary>
        /// 发送数据的统一方式
        /// </summary>
        /// <param name="Addr">寄存器地址</param>
        /// <param name="Tag">命令标识</param>
        /// <param name="Data">要发送的数据</param>
        public void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string displayInfo = "正在发送数据，请稍后...";
            // The out parameter replaces the preset text, which is why the fallback is assigned
            // again when the key is missing.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out displayInfo))
            {
                displayInfo = "正在发送数据，请稍后...";
            }
            // The step list holds one function, SendToHW, with one matching progress text. The
            // result mapper reduces the ResultData to a single bool for ReplyAck. SendToHW reads
            // the argument array by position, so its order must stay ServerProxy,
            // SelectedPortName, Addr, Tag, Data.
            Global.AsyncCommandTemplateMethod(
                new object[]
                {
                    new List<Func<object[], ResultData>>()
                    {
                        SendToHW,
                    },
                    new List<string>()
                    {
                        displayInfo
                    },
                    new Func<ResultData, object[]>((res) =>
                    {
                        return new object[] { res.ReplyPackageResult == ReplyPackageResult.ReplyAck };
                    }),
                    new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data },
                    this.ParentForm,
                    false
                },
                AsyncCommandType.CommandTemplate);
        }

        /// <summary>
        /// Reads Addr, Tag and Data from positions 2, 3 and 4 and sends to the broadcast sender,
        /// port and scan board addresses. If CommonSendCommand returns false, the result is
        /// ReplyError with the message Tag followed by "ReplyError", for example
        /// "SendRegistorDataToHWReplyError".
        /// </summary>
        public ResultData SendToHW(object[] args)
        {
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.LedDisplayer, new ScanBoardPosition()
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            }, Addr, Tag, Data))//不确认
            {
                return new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ReplyError,
                    ResultMsg = Tag + ReplyPackageResult.ReplyError.ToString()
                };
            }
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.ReplyAck,
                ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.ReplyAck.ToString()
            };
        }
        #endregion

        /// <summary>
        /// This runs on each Checked change the user makes and sends a broadcast write at once
        /// rather than waiting for the Send button. UpdateNormalUI detaches it while it sets the
        /// box from IsDoubleChip, so loading sends nothing.
        /// </summary>
        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored before sending, so a later SaveDataParam keeps the user's choice.
            this._extendProperty.IsDoubleChip = checkBox_SettingMySelf.Checked;
            if (checkBox_SettingMySelf.Checked)
            {
                // The tag is empty here, so a failed write gives a message of only "ReplyError".
                SendDataToHW(0x020000F5, "", new byte[] { 0x55, 0x00 });
                numericUpDown_InflectionPiont_R.Enabled = true;
                numericUpDown_InflectionPiont_G.Enabled = true;
                numericUpDown_InflectionPiont_B.Enabled = true;
            }
            else
            {
                SendDataToHW(0x020000F5, "", new byte[] { 0x00, 0x00 });
                numericUpDown_InflectionPiont_R.Enabled = false;
                numericUpDown_InflectionPiont_G.Enabled = false;
                numericUpDown_InflectionPiont_B.Enabled = false;
            }
        }
        #endregion
    }
}
