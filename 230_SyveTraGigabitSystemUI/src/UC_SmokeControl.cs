/*
 * Provides a WinForms panel for editing the smoke-alarm control rule of one display, plus the
 * plain data classes that describe function-card addresses, power addresses and monitor control
 * settings. The ICtrlInfo setter pushes a rule into the threshold spinner, the power selector and
 * the email checkbox, and the getter builds a fresh power-off rule from those controls. A
 * UC_SelectOperatePower child, created in the constructor and fed the card list through CurFCList,
 * owns the power selection. The email link edits a copy of the stored email settings and raises
 * EmailNotifyConfigChangedEvent only after the dialog returns OK. Each data class copies itself
 * field by field through CopyTo, which Clone calls on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Net.Mail;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 烟雾控制UC
    /// </summary>
    public partial class UC_SmokeControl : UserControl
    {
        public UC_SmokeControl()
        {
            InitializeComponent();

            // The selector is created after InitializeComponent because dbfPanel_PowerOff, its
            // parent, exists only from that point; it fills the fourth layout row.
            _selectOffPowerUC = new UC_SelectOperatePower();
            _selectOffPowerUC.Parent = this.dbfPanel_PowerOff;
            _selectOffPowerUC.Dock = DockStyle.Fill;

            // Power-off is the only operation offered, so the radio starts checked and the
            // ICtrlInfo getter builds a power-off rule by default.
            radioButton_ShutOff.Checked = true;
        }

        /// <summary>
        /// Nulls the child selector's power list, so a following ICtrlInfo read carries a null
        /// CtrlPowerList.
        /// </summary>
        public void ClearPowerList()
        {
            _selectOffPowerUC.SelectPowerList = null;
        }

        /// <summary>
        /// Last rule given to or built by ICtrlInfo; the getter replaces it, so it holds the
        /// outgoing object after each read.
        /// </summary>
        private IMonitorCtrlInfo _ctrlInfo = null;
        /// <summary>
        /// 监控控制数据接口
        /// </summary>
        public IMonitorCtrlInfo ICtrlInfo
        {
            set
            {
                // Raised while values are pushed into the controls so that
                // checkBox_IsSendEmailNoty_CheckedChanged skips its email prompt; cleared once
                // loading ends.
                _isLoadInfo = true;
                _ctrlInfo = value;
                this.UpdateCtrlInfo(value);
                _isLoadInfo = false;
            }
            get
            {
                // Captured before _ctrlInfo is replaced so the DisplayIndex of the previously
                // loaded rule can be carried into the new one.
                var retCtrlInfo = _ctrlInfo;

                // When checked, a new CtrlPowerOffConfigInfo is built on each read, so callers get
                // a separate object every time rather than the loaded one.
                if (radioButton_ShutOff.Checked)
                {
                    CtrlPowerOffConfigInfo ctrlInfo = new CtrlPowerOffConfigInfo();
                    ctrlInfo.CtrlPowerList = this._selectOffPowerUC.SelectPowerList;
                    ctrlInfo.IsSendNotifyEmail = this.checkBox_IsSendEmailNoty.Checked;

                    _ctrlInfo = ctrlInfo;
                }

                if (retCtrlInfo != null)
                {
                    _ctrlInfo.DisplayIndex = retCtrlInfo.DisplayIndex;
                }
                // Reason and threshold are written last, overriding whatever the built or loaded
                // object held.
                _ctrlInfo.CtrlMonitorReason = ControlReasonType.SmokeAlarm;
                // The spinner allows 0 to 65535 with no decimals shown, so the decimal converts
                // directly; a spinner showing 10 yields CtrlThreshold 10.
                _ctrlInfo.CtrlThreshold = System.Convert.ToInt32(this.numericUpDown_CtrlThreshold.Value);

                return _ctrlInfo;
            }

        }

        private List<CtrlFCAddr> _curFCList = null;
        /// <summary>
        /// 功能卡列表
        /// </summary>
        public List<CtrlFCAddr> CurFCList
        {
            // Also forwards the list to the power selector so it can offer powers under these
            // cards; the getter returns only the stored reference.
            set
            {
                this._curFCList = value;
                _selectOffPowerUC.CurFCList = value;
            }
            get
            {
                return _curFCList;
            }
        }

        private EMailNotifyConfig _emailConfigInfo = null;

        /// <summary>
        /// 邮箱配置信息
        /// </summary>
        public EMailNotifyConfig EmailConfigInfo
        {
            get { return _emailConfigInfo; }
            set
            {
                // Stores the reference as given; the link handler clones it before editing.
                _emailConfigInfo = value;
                if (MonitorCtrlStaticFunction.DetectEmailNotifyIsValid(_emailConfigInfo))
                {
                }
                else
                {
                }
            }
        }

        private UC_SelectOperatePower _selectOffPowerUC = null;
        /// <summary>
        /// Guard flag set only inside the ICtrlInfo setter.
        /// </summary>
        private bool _isLoadInfo = false;

        #region Load control info

        /// <summary>
        /// Update display texts
        /// </summary>
        private void UpdateCtrlInfo(IMonitorCtrlInfo ctrlInfo)
        {
            // A null rule leaves every control as it was, while the setter still stores null in
            // _ctrlInfo.
            if (ctrlInfo == null)
            {
                return;
            }

            // NumericUpDown throws if the value lies outside its 0 to 65535 range, so the rule's
            // threshold must fall in that range.
            numericUpDown_CtrlThreshold.Value = ctrlInfo.CtrlThreshold;

            //loads info
            CtrlPowerOffConfigInfo powerOffCtrlInfo = null;
            // The cast is made only for PowerOff rules; other operation types update the threshold
            // alone and leave the selector and checkbox untouched.
            if (ctrlInfo.OperateType == ControlOperateType.PowerOff)
            {
                powerOffCtrlInfo = (CtrlPowerOffConfigInfo)ctrlInfo;

                this.radioButton_ShutOff.Checked = true;
                _selectOffPowerUC.SelectPowerList = powerOffCtrlInfo.CtrlPowerList;
                // Setting Checked here fires CheckedChanged, which returns early because
                // _isLoadInfo is still true.
                checkBox_IsSendEmailNoty.Checked = powerOffCtrlInfo.IsSendNotifyEmail;
            }
        }

        #endregion

        #region event
        /// <summary>
        /// Raised with a null sender and the newly accepted settings.
        /// </summary>
        public event EmailNotifyConfigChangedEventHandler EmailNotifyConfigChangedEvent;
        private void linkLabel_ConfigEmailInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (Frm_EMailNotify emailNotifyFrom = new Frm_EMailNotify())
            {
                // The dialog works on a clone, so cancelling leaves _emailConfigInfo unchanged.
                emailNotifyFrom.NotifyConfig = (EMailNotifyConfig)this._emailConfigInfo.Clone();
                if (emailNotifyFrom.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // Cloned again so the stored settings do not share an object with the dialog being
                // disposed.
                EMailNotifyConfig newConfig = (EMailNotifyConfig)emailNotifyFrom.NotifyConfig.Clone();
                this._emailConfigInfo = newConfig;

                if (EmailNotifyConfigChangedEvent != null)
                {
                    EmailNotifyConfigChangedEvent(null, new EmailNotifyConfigChangedEventArgs(newConfig));
                }
            }
        }

        /// <summary>
        /// Only a change to checked is acted on, and only outside loading; an empty or invalid
        /// email setup then prompts the user to configure it.
        /// </summary>
        private void checkBox_IsSendEmailNoty_CheckedChanged(object sender, EventArgs e)
        {
            string sMsg = "";
            if (checkBox_IsSendEmailNoty.Checked == false)
            {
                return;
            }
            //因为加载信息的时候会触发，因此加载信息的时候需要屏蔽
            if (_isLoadInfo == true)
            {
                return;
            }
            // Validity is judged by MonitorCtrlStaticFunction.DetectEmailNotifyIsValid against the
            // currently stored settings.
            if (MonitorCtrlStaticFunction.DetectEmailNotifyIsValid(this._emailConfigInfo) == false)
            {
                sMsg = Frm_MonitorStatusDisplay.GetLangControlText("IsConfigEmailInfo", "当前未配置任何邮件通知信息,是否配置?");
                if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, sMsg, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
                {
                    // Yes opens the same email dialog as the link, passing null sender and args.
                    this.linkLabel_ConfigEmailInfo_LinkClicked(null, null);
                }
                else
                {
                    // Unchecking re-enters this handler, which returns at once because the box is
                    // now unchecked.
                    checkBox_IsSendEmailNoty.Checked = false;
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// 某功能卡的连接属性
    /// </summary>
    public class CtrlFCAddr
    {
        /// <summary>
        /// 功能卡是否连接COM口
        /// </summary>
        public bool FCIsConnectCommPort = false;
        /// <summary>
        /// 发送卡号(从0开始编码)
        /// </summary>
        public byte SenderAddr = 0;
        /// <summary>
        /// 扫描口号(从0开始编码)
        /// </summary>
        public byte PortAddr = 0;
        /// <summary>
        /// 功能卡地址(从0开始编码)
        /// </summary>
        public UInt16 FuncCardAddr = 0;
        /// <summary>
        /// 功能卡名称
        /// </summary>
        public string FCName = "";
        /// <summary>
        /// 功能卡所接COM口
        /// </summary>
        public string CommPort = "";

        /// <summary>
        /// Builds a new instance and fills it through CopyTo; the result is typed as Object.
        /// </summary>
        public Object Clone()
        {
            CtrlFCAddr cpyObj = new CtrlFCAddr();
            this.CopyTo(cpyObj);
            return cpyObj;
        }
        /// <summary>
        /// A null target returns false; a target of another type throws InvalidCastException at the
        /// cast; otherwise all six fields are copied and true is returned.
        /// </summary>
        public bool CopyTo(Object obj)
        {
            CtrlFCAddr cpyObj = (CtrlFCAddr)obj;
            if (cpyObj == null)
            {
                return false;
            }

            cpyObj.FCIsConnectCommPort = this.FCIsConnectCommPort;
            cpyObj.SenderAddr = this.SenderAddr;
            cpyObj.PortAddr = this.PortAddr;
            cpyObj.FuncCardAddr = this.FuncCardAddr;
            cpyObj.FCName = this.FCName;
            cpyObj.CommPort = this.CommPort;

            return true;
        }
    }

    /// <summary>
    /// 某个功能卡下的控制电源的地址
    /// </summary>
    public class CtrlPowerAddrInfo
    {
        /// <summary>
        /// 功能卡地址信息
        /// </summary>
        public CtrlFCAddr FCAddrInfo = new CtrlFCAddr();
        /// <summary>
        /// 此卡下的电源索引(从0开始编码)
        /// </summary>
        public byte PowerIndex = 0;

        public Object Clone()
        {
            CtrlPowerAddrInfo cpyObj = new CtrlPowerAddrInfo();
            this.CopyTo(cpyObj);
            return cpyObj;
        }
        /// <summary>
        /// Same null and cast rules as CtrlFCAddr.CopyTo; the card address is cloned so the copy
        /// does not share it.
        /// </summary>
        public bool CopyTo(Object obj)
        {
            CtrlPowerAddrInfo cpyObj = (CtrlPowerAddrInfo)obj;
            if (cpyObj == null)
            {
                return false;
            }
            // Throws if this FCAddrInfo is null, since Clone is called on it.
            cpyObj.FCAddrInfo = (CtrlFCAddr)this.FCAddrInfo.Clone();
            cpyObj.PowerIndex = this.PowerIndex;
            return true;
        }
    }

    /// <summary>
    /// 监控控制参数配置
    /// </summary>
    public class MonitorCtrlConfigInfo
    {
        /// <summary>
        /// 监控控制是否启用
        /// </summary>
        public bool IsEnableMonitorCtrl = false;
        /// <summary>
        /// 控制日志有效天数,小于等于0表示无效(一直保存)
        /// </summary>
        public int CtrlLogValidDays = 30;
        /// <summary>
        /// 监控控制配置informations
        /// </summary>
        public List<IMonitorCtrlInfo> MonitorCtrlInfoList = new List<IMonitorCtrlInfo>();

        #region Copy - Clone
        public Object Clone()
        {
            MonitorCtrlConfigInfo cpyObj = new MonitorCtrlConfigInfo();
            this.CopyTo(cpyObj);

            return cpyObj;
        }

        /// <summary>
        /// Copies the flag and log days; the list is rebuilt as a new list, but its entries are the
        /// same IMonitorCtrlInfo objects, not clones.
        /// </summary>
        public bool CopyTo(Object obj)
        {
            MonitorCtrlConfigInfo cpyObj = (MonitorCtrlConfigInfo)obj;

            if (cpyObj == null)
            {
                return false;
            }

            cpyObj.IsEnableMonitorCtrl = this.IsEnableMonitorCtrl;
            cpyObj.CtrlLogValidDays = this.CtrlLogValidDays;
            // A null list stays null in the copy rather than becoming empty.
            if (this.MonitorCtrlInfoList == null)
            {
                cpyObj.MonitorCtrlInfoList = null;
            }
            else
            {
                cpyObj.MonitorCtrlInfoList = new List<IMonitorCtrlInfo>();
                for (int i = 0; i < this.MonitorCtrlInfoList.Count; i++)
                {
                    cpyObj.MonitorCtrlInfoList.Add(this.MonitorCtrlInfoList[i]);
                }
            }

            return true;
        }

        #endregion
    }


    /// <summary>
    /// 降低亮度控制模式下的Configure information
    /// </summary>
    public class DecreaseBrightConfigInfo : IMonitorCtrlInfo
    {
        /// <summary>
        /// Defaults to a temperature reason; the property setter allows any reason.
        /// </summary>
        private ControlReasonType _ctrlMonitorReason = ControlReasonType.TemperatureHigh;

        /// <summary>
        /// 是否恢复亮度
        /// </summary>
        private bool _isRestoreBright = true;

        /// <summary>
        /// 降低亮度值(0~128)
        /// </summary>
        private byte _brightValue = 50;

        /// <summary>
        /// 控制阀值(当小于此值后,就恢复亮度)
        /// </summary>
        private int _ctrlThreshold = 70;

        /// <summary>
        /// 相应的显示屏坐标索引
        /// </summary>
        private int _displayIndex = 0;
        /// <summary>
        /// 亮度恢复条件温度(百分比,如 75则说明为报警阀值的 75%)
        /// </summary>
        private int _restoreTempThreshold = 60;

        /// <summary>
        /// 监控指标
        /// </summary>
        public ControlReasonType CtrlMonitorReason
        {
            get
            {
                return _ctrlMonitorReason;
            }
            set
            {
                this._ctrlMonitorReason = value;
            }
        }
        /// <summary>
        /// 控制操作类型
        /// </summary>
        public ControlOperateType OperateType
        {
            // Fixed for this class, unlike the settable monitor reason.
            get { return ControlOperateType.DecreaseBright; }
        }

        /// <summary>
        /// 监控阀值
        /// </summary>
        public int CtrlThreshold
        {
            get
            {
                return _ctrlThreshold;
            }
            set
            {
                _ctrlThreshold = value;
            }
        }
        /// <summary>
        /// 亮度值(0~128)
        /// </summary>
        public byte DecreaseBright
        {
            get
            {
                return _brightValue;
            }
            set
            {
                _brightValue = value;
            }
        }

        /// <summary>
        /// 显示屏坐标索引
        /// </summary>
        public int DisplayIndex
        {
            get
            {
                return _displayIndex;
            }
            set
            {
                _displayIndex = value;
            }
        }
        /// <summary>
        /// 亮度恢复条件温度(百分比,如 75则说明为报警阀值的 75%)
        /// </summary>
        public int RestoreTempThreshold
        {
            get
            {
                return _restoreTempThreshold;
            }
            set
            {
                _restoreTempThreshold = value;
            }
        }
         /// <summary>
        /// 是否恢复亮度
        /// </summary>
        public bool IsRestoreBright
        {
            set
            {
                _isRestoreBright = value;
            }
            get
            {
                return _isRestoreBright;
            }
        }

        public Object Clone()
        {
            DecreaseBrightConfigInfo cpyObj = new DecreaseBrightConfigInfo();
            this.CopyTo(cpyObj);
            return cpyObj;
        }
        /// <summary>
        /// Copies all six values through the public properties; returns false for a null target and
        /// throws for a target of another type.
        /// </summary>
        public bool CopyTo(Object obj)
        {
            DecreaseBrightConfigInfo cpyObj = (DecreaseBrightConfigInfo)obj;

            if (cpyObj == null)
            {
                return false;
            }

            cpyObj.CtrlMonitorReason = this.CtrlMonitorReason;
            cpyObj.DecreaseBright = this.DecreaseBright;
            cpyObj.CtrlThreshold = this.CtrlThreshold;
            cpyObj.DisplayIndex = this.DisplayIndex;
            cpyObj.RestoreTempThreshold = this.RestoreTempThreshold;
            cpyObj.IsRestoreBright = this.IsRestoreBright;
            return true;
        }
    }
}
