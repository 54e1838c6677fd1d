/*
 * Edits one high-temperature rule: a trigger threshold plus one of three actions, namely lowering
 * brightness, powering on cooling devices, or cutting display power. Three radio buttons sit in
 * separate panels, so their handlers clear one another by hand and resize table rows to show only
 * the chosen action. Two power-selection child controls built in the constructor hold each power
 * action's list. The ICtrlInfo setter loads a rule into the controls with _isLoadInfo raised, and
 * its getter builds a new config object from the current controls. The email link edits a clone of
 * the held config and raises EmailNotifyConfigChangedEvent on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TemperatureControl : UserControl
    {
        /// <summary>
        /// Power-list picker for the power-on action, hosted in dbfPanel_CloseCoolingDevicePower
        /// inside the power-on row.
        /// </summary>
        private UC_SelectOperatePower _selectOnPowerUC = null;
        /// <summary>
        /// Power-list picker for the power-off action, docked into dbfPanel_PowerOff, which is
        /// table row 7.
        /// </summary>
        private UC_SelectOperatePower _selectOffPowerUC = null;
        /// <summary>
        /// Last rule loaded or built; the getter overwrites it on every read.
        /// </summary>
        private IMonitorCtrlInfo _ctrlInfo = null;
        private List<CtrlFCAddr> _curFCList = null;

        private EMailNotifyConfig _emailConfigInfo = null;


        #region Public属性
        /// <summary>
        /// 报警控制信息
        /// </summary>
        public IMonitorCtrlInfo ICtrlInfo
        {
            get 
            {
                // Kept before _ctrlInfo is replaced so its DisplayIndex can be copied onto the new
                // object.
                IMonitorCtrlInfo lastCtrlInfo = _ctrlInfo;

                if (radioButton_BrightLower.Checked)
                {
                    DecreaseBrightConfigInfo brightConfigInfo = new DecreaseBrightConfigInfo();

                    // The spinner's Minimum is 1 and its default Maximum is 100, so the value fits
                    // a byte; 50 becomes 50.
                    brightConfigInfo.DecreaseBright = Convert.ToByte(numericUpDown_BrightDecreaseValue.Value);
                    brightConfigInfo.IsRestoreBright = checkBox_RestoreBrightness.Checked;

                    brightConfigInfo.RestoreTempThreshold = Convert.ToInt32(numericUpDown_BrightRestoreTempValue.Value);

                    _ctrlInfo = brightConfigInfo;
                }
                else if (radioButton_PowerOn.Checked)
                {
                    CtrlPowerOnConfigInfo ctrlPowerOnInfo = new CtrlPowerOnConfigInfo();

                    ctrlPowerOnInfo.CtrlPowerList = _selectOnPowerUC.SelectPowerList;

                    ctrlPowerOnInfo.IsPowerOff=checkBox_CloseCooling.Checked;

                    ctrlPowerOnInfo.PowerOffTempThreshold = Convert.ToInt32(numericUpDown_CloseCoolingTempValue.Value);

                    _ctrlInfo = ctrlPowerOnInfo;
                }
                else if (radioButton_ShutOff.Checked)
                {
                    CtrlPowerOffConfigInfo powerOffInfo = new CtrlPowerOffConfigInfo();

                    powerOffInfo.CtrlPowerList = _selectOffPowerUC.SelectPowerList;
                    powerOffInfo.IsSendNotifyEmail = checkBox_IsSendEmailNoty.Checked;

                    _ctrlInfo = powerOffInfo;
                }

                // The new object never inherits DisplayIndex from itself, so without this copy it
                // would lose the slot of the rule being edited.
                if (lastCtrlInfo != null)
                {
                    _ctrlInfo.DisplayIndex = lastCtrlInfo.DisplayIndex;
                }

                _ctrlInfo.CtrlMonitorReason = ControlReasonType.TemperatureHigh;
                _ctrlInfo.CtrlThreshold = Convert.ToInt32(numericUpDown_CtrlThreshold.Value);

                return _ctrlInfo;
            }
            // Stores the reference, then pushes it into the controls; null leaves every control as
            // it was.
            set
            {
                // Makes checkBox_IsSendEmailNoty_CheckedChanged return early, so loading a rule
                // with email on never opens the config prompt.
                _isLoadInfo = true;
                _ctrlInfo = value;

                UpdateCtrlInfo(value);

                _isLoadInfo = false;

            }
        }
        /// <summary>
        /// 当前的卡列表
        /// </summary>
        public List<CtrlFCAddr> CurFCList
        {
            get { return _curFCList; }
            // Both pickers get the same list, so they must exist first; the constructor creates
            // them.
            set 
            { 
                _curFCList = value;

                _selectOffPowerUC.CurFCList = value;
                _selectOnPowerUC.CurFCList = value;
            }
        }
        /// <summary>
        /// Email信息
        /// </summary>
        public EMailNotifyConfig EmailConfigInfo
        {
            get { return _emailConfigInfo; }
            set 
            { 
                _emailConfigInfo = value;
            }
        }

        /// <summary>
        /// True only while the ICtrlInfo setter is filling the controls.
        /// </summary>
        private bool _isLoadInfo = false;
        #endregion

        #region Public Event及相关Delegate
        /// <summary>
        /// 当邮件通知信息修改后的事件处理
        /// </summary>
        public event EmailNotifyConfigChangedEventHandler EmailNotifyConfigChangedEvent;

        #endregion 

        /// <summary>
        /// InitializeComponent must run first because the pickers are parented into designer
        /// panels.
        /// </summary>
        public UC_TemperatureControl()
        {
            InitializeComponent();

            _selectOnPowerUC = new UC_SelectOperatePower();
            _selectOnPowerUC.Parent = dbfPanel_CloseCoolingDevicePower;
            _selectOnPowerUC.Dock = DockStyle.Fill;

            _selectOffPowerUC = new UC_SelectOperatePower();
            _selectOffPowerUC.Parent=dbfPanel_PowerOff;
            _selectOffPowerUC.Dock=DockStyle.Fill;

            // Checking this radio raises its handler, which applies the brightness row layout.
            radioButton_BrightLower.Checked = true;
            radioButton_PowerOn.Checked = false;
            // Setting Checked to false on an unchecked radio raises no event, so the handler is
            // called directly to disable the power-on panel and picker; it ignores sender and e.
            radioButton_PowerOn_CheckedChanged(null, null);
            radioButton_ShutOff.Checked = false;
            radioButton_ShutOff_CheckedChanged(null,null);

            // Both checkboxes start unchecked, so these calls disable their temperature sub-panels
            // from the start.
            checkBox_RestoreBrightness_CheckedChanged(null, null);
            checkBox_CloseCooling_CheckedChanged(null,null);
        }

        /// <summary>
        /// Only the picker of the selected power action is cleared; with brightness selected
        /// nothing changes.
        /// </summary>
        public void ClearPowerList()
        {
            if (radioButton_PowerOn.Checked)
            {
                _selectOnPowerUC.SelectPowerList = null;
            }
            else if (radioButton_ShutOff.Checked)
            {
                _selectOffPowerUC.SelectPowerList = null;
            }
        }


        private void UpdateCtrlInfo(IMonitorCtrlInfo ctrlInfo)
        {
            if (ctrlInfo == null)
            {
                return;
            }

            // NumericUpDown throws if a stored value falls outside its Minimum and Maximum.
            numericUpDown_CtrlThreshold.Value = ctrlInfo.CtrlThreshold;

            // OperateType decides which concrete type the rule is cast to.
            if (ctrlInfo.OperateType == ControlOperateType.DecreaseBright)
            {
                DecreaseBrightConfigInfo decCtrlInfo = (DecreaseBrightConfigInfo)ctrlInfo;
                // Checking the radio first runs its handler, which enables this action's panel and
                // unchecks the others.
                radioButton_BrightLower.Checked = true;

                // The checkbox handler may clamp the restore temperature, but the stored value
                // written next replaces it.
                checkBox_RestoreBrightness.Checked = decCtrlInfo.IsRestoreBright;
                numericUpDown_BrightDecreaseValue.Value = decCtrlInfo.DecreaseBright;
                numericUpDown_BrightRestoreTempValue.Value = decCtrlInfo.RestoreTempThreshold;
            }
            else if (ctrlInfo.OperateType == ControlOperateType.PowerOn)
            {
                CtrlPowerOnConfigInfo powerOnConfigInfo = (CtrlPowerOnConfigInfo)ctrlInfo;
                radioButton_PowerOn.Checked = true;

                _selectOnPowerUC.SelectPowerList = powerOnConfigInfo.CtrlPowerList;
                // As with brightness, the stored off temperature written after the checkbox is the
                // one kept.
                checkBox_CloseCooling.Checked = powerOnConfigInfo.IsPowerOff;
                numericUpDown_CloseCoolingTempValue.Value = powerOnConfigInfo.PowerOffTempThreshold;
            }
            else if (ctrlInfo.OperateType == ControlOperateType.PowerOff)
            {
                CtrlPowerOffConfigInfo powerOffConfigInfo = (CtrlPowerOffConfigInfo)ctrlInfo;
                radioButton_ShutOff.Checked = true;

                _selectOffPowerUC.SelectPowerList = powerOffConfigInfo.CtrlPowerList;
                checkBox_IsSendEmailNoty.Checked = powerOffConfigInfo.IsSendNotifyEmail;
            }
        }

        #region  界面事件处理

        /// <summary>
        /// Row heights: row 2 brightness panel, row 4 power-on panel (percent), row 6 email row,
        /// row 7 power-off panel (percent). Here row 7 takes the spare percent space but its picker
        /// is hidden, leaving blank filler.
        /// </summary>
        private void radioButton_BrightLower_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_BrightLower.Checked)
            {
                // Unchecking the other radios fires their handlers, which disable their own
                // panels.
                radioButton_ShutOff.Checked = false;
                radioButton_PowerOn.Checked = false;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[2].Height=100;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[4].Height = 0;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[6].Height=0;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[7].Height=1;
                _selectOffPowerUC.Visible = false;
            }

            dbfPanel_CtrlBright.Enabled = radioButton_BrightLower.Checked;
        }

        private void radioButton_PowerOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_PowerOn.Checked)
            {
                radioButton_BrightLower.Checked = false;
                radioButton_ShutOff.Checked = false;
                
                dbfTableLayoutPanel_CtrlInfo.RowStyles[2].Height=0;
                // Row 4 gets all percent space because row 7 is set to 0.
                dbfTableLayoutPanel_CtrlInfo.RowStyles[4].Height =1;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[6].Height=0;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[7].Height=0;
                _selectOffPowerUC.Visible = false;
            }

            _selectOnPowerUC.Enabled = radioButton_PowerOn.Checked;

            dbfPanel_PowerOn.Enabled = radioButton_PowerOn.Checked;
        }

        private void radioButton_ShutOff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ShutOff.Checked)
            {
                radioButton_PowerOn.Checked = false;
                radioButton_BrightLower.Checked = false;

                dbfTableLayoutPanel_CtrlInfo.RowStyles[2].Height=0;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[4].Height = 0;
                // The 28-pixel email row is shown only for power-off, matching the designer's row
                // height.
                dbfTableLayoutPanel_CtrlInfo.RowStyles[6].Height=28;
                dbfTableLayoutPanel_CtrlInfo.RowStyles[7].Height=1;
                _selectOffPowerUC.Visible = true;
            }

            _selectOffPowerUC.Enabled = radioButton_ShutOff.Checked;
            dbfPanel_EmailNotify.Enabled = radioButton_ShutOff.Checked;
        }

        /// <summary>
        /// Fires on every toggle; the clamp runs only when the box becomes checked, not when either
        /// spinner changes later.
        /// </summary>
        private void checkBox_RestoreBrightness_CheckedChanged(object sender, EventArgs e)
        {
            dbfPanel_TheTempOfRestoreBright.Enabled = checkBox_RestoreBrightness.Checked;

            if (checkBox_RestoreBrightness.Checked)
            {
                int tempVal = Convert.ToInt32(numericUpDown_CtrlThreshold.Value);
                int restoreBriTempVal = Convert.ToInt32(numericUpDown_BrightRestoreTempValue.Value);

                // The restore temperature must be at least MinTempIntervalInOneCtrl below the
                // threshold; with threshold 70 it is lowered to 70 minus that interval whenever 70
                // minus its value is smaller.
                if ((tempVal - restoreBriTempVal) < MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl)
                {
                    numericUpDown_BrightRestoreTempValue.Value = (tempVal - MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl);
                }
            }
        }

        private void UC_TemperatureControl_Load(object sender, EventArgs e)
        {
            
        }

        private void linkLabel_ConfigEmailInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (Frm_EMailNotify emailFrm = new Frm_EMailNotify())
            {
                // The dialog edits a clone, so Cancel leaves _emailConfigInfo untouched.
                emailFrm.NotifyConfig = (EMailNotifyConfig)_emailConfigInfo.Clone();

                if (emailFrm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }


                // Cloned again so the held config is not shared with the dialog's object after
                // disposal.
                EMailNotifyConfig tempConfig = (EMailNotifyConfig)emailFrm.NotifyConfig.Clone();

                _emailConfigInfo = tempConfig;

                if (EmailNotifyConfigChangedEvent != null)
                {
                    // Subscribers receive the new config; the sender is null.
                    EmailNotifyConfigChangedEvent(null, new EmailNotifyConfigChangedEventArgs(tempConfig));
                }
            }
        }

        #endregion

        /// <summary>
        /// Same rule as the brightness restore: the cooling-off temperature is kept at least
        /// MinTempIntervalInOneCtrl below the trigger threshold, checked only when the box becomes
        /// checked.
        /// </summary>
        private void checkBox_CloseCooling_CheckedChanged(object sender, EventArgs e)
        {
            dbfPanel_CloseCooling.Enabled = checkBox_CloseCooling.Checked;

            if (checkBox_CloseCooling.Checked)
            {
                int tempVal = Convert.ToInt32(numericUpDown_CtrlThreshold.Value);
                int closeCoolingTempVal = Convert.ToInt32(numericUpDown_CloseCoolingTempValue.Value);

                if ((tempVal - closeCoolingTempVal) < MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl)
                {
                    numericUpDown_CloseCoolingTempValue.Value = (tempVal - MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl);
                }
            }
        }

        private void checkBox_IsSendEmailNoty_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking needs no check, and the No branch below unchecks the box, which re-enters
            // here and stops.
            if (!checkBox_IsSendEmailNoty.Checked)
            {
                return;
            }

            else if (_isLoadInfo)
            {
                return;
            }

            // The prompt appears only for a user check while no valid email config is held.
            if (!MonitorCtrlStaticFunction.DetectEmailNotifyIsValid(_emailConfigInfo))
            {
                string warnStr = Frm_MonitorStatusDisplay.GetLangControlText("IsConfigEmailInfo", "当前未配置任何邮件通知信息,是否配置?");

                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, warnStr, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
                {
                    // Yes opens the email dialog; the box stays checked whether or not that dialog
                    // is confirmed.
                    linkLabel_ConfigEmailInfo_LinkClicked(null, null);
                }
                else
                { 
                    checkBox_IsSendEmailNoty.Checked = false;
                }

                return;
            }
        }

    }
}
