/*
 * Turns a screen's switch on or off from a single checkbox, and lets the host know when the user
 * leaves the control. Ticking or clearing the box builds a switch command addressed to every
 * sender, port and scan board on the selected port, and sends it through the server proxy. The
 * reply comes back to a completion callback, which moves itself onto the UI thread. On failure it
 * logs the three result codes and puts the checkbox back, with its handler detached so that no
 * second command goes out. The back button raises CompleteSettingEvent, so the host can close or
 * swap the control. Callers must set SelectedPortName and ServerProxy before the checkbox is used.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.UI;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Switch : UserControl
    {
        /// <summary>
        /// These two tags go into each request, and the completion callback reads them back from
        /// e.Request.Tag to tell whether an open or a close command failed.
        /// </summary>
        private readonly string OpenSwitchTag = "OpenSwitchTag";
        private readonly string CloseSwitchTag = "CloseSwitchTag";

        #region 成员变量

        private ILEDDisplayInfo _ledDisplayInfo = null;
        private ILCTServerBaseProxy _serverProxy = null;
        private string _selectedPortName = null;

        #endregion

        #region 属性

        /// <summary>
        /// 选中的显示屏
        /// </summary>
        [System.ComponentModel.Browsable(false)]
         public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                _ledDisplayInfo = value;
            }
        }

        /// <summary>
        /// 服务端通讯接口
        /// </summary>
        [System.ComponentModel.Browsable(false)]
         public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;

                if (_serverProxy != null)
                {
                    // The lookup uses whatever _selectedPortName holds at this moment, so
                    // SelectedPortName must be set before ServerProxy for the selected port's
                    // entry to be found.
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;

                        NSCardType cardType = CustomTransform.ModelIdToNSCarType(moduleId);
                    }                    
                }               

            }
        }

         /// <summary>
         /// 选中的通讯口名称
         /// </summary>
        [System.ComponentModel.Browsable(false)]
         public string SelectedPortName
         {
             get { return _selectedPortName; }
             set { _selectedPortName = value; }
         }

        #endregion

        #region UC_CorrectionConfig

        public UC_Switch()
        {
            InitializeComponent();
            UpdateLangue();
        }

        //更新语言
        private void UpdateLangue()
        {
            // Replaces the control's texts with those from the language file whose name is held by
            // Frm_CorrectionConfig.
            MultiLanguageUtils.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, this);
        }

        #region 控件事件

        private void checkBox_switch_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Checked and Unchecked states send a command; any other state sends nothing.
            if (checkBox_switch1.CheckState == CheckState.Checked)
                SendSwitchCommond(true, OpenSwitchTag);
            else if (checkBox_switch1.CheckState == CheckState.Unchecked)
                SendSwitchCommond(false, CloseSwitchTag);
        }
        #endregion

        public void SetScreenOperationMode()
        {
        }

        #endregion

        #region 事件处理

        #region 本UC控件定义的事件

        public event EventHandler CompleteSettingEvent;

        #endregion

        #endregion

        #region 封装触发事件

        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // With no subscriber the call does nothing.
            CompleteSettingEvent?.Invoke(sender, e);
        }

        #endregion

        #region 发送命令

        private void SendSwitchCommond(bool isOpenSwitch, string SwitchTag)
        {
            // The request goes to the broadcast sender, port and scan-board addresses, so it
            // reaches every device on _selectedPortName. The callback it is given is
            // CompleteRequestDealing.
            Nova.Message.Common.PackageRequestWriteData writeRequestData =
                Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.WriteSwitchCommand(_selectedPortName,
                                                                                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                       SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                       isOpenSwitch,
                                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,                                                                                       
                                                                                       SwitchTag,
                                                                                       false,
                                                                                       null,
                                                                                       CompleteRequestDealing);
            // _serverProxy is used with no null check here, so it has to be assigned before the
            // user can toggle the checkbox.
            _serverProxy.SendRequestWriteData(writeRequestData);        
        }
        #endregion

        private void CompleteRequestDealing(object sender,Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The completion may arrive on another thread. In that case the call is re-run on the
            // UI thread through Invoke, and this call returns, because the checkbox may only be
            // touched from the UI thread.
            if (this.InvokeRequired)
            {
                Nova.Message.Common.CompletePackageRequestEventHandler handler = new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handler, new object[] { sender,e });
                return;
            }

            // Any one of three checks counts as failure: the package result, the port-level
            // communication result, or a nonzero acknowledgement code. The failure is written to
            // the system log and the checkbox is set back to the state before the failed command.
            if (e.Request.PackResult != Nova.Message.Common.PackageResults.ok || e.Request.CommResult != Nova.IO.Port.CommResults.Succeed || e.Request.AckCode != 0)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(string.Format("Error!!!e.Request.PackResult：{0}，e.Request.CommResult：{1}，e.Request.AckCode：{2}", e.Request.PackResult, 
                                                                                                                                   e.Request.CommResult, 
                                                                                                                                   e.Request.AckCode));
                // The handler is detached while the box is reset, since setting Checked raises
                // CheckedChanged and would otherwise send a new command.
                checkBox_switch1.CheckedChanged -= checkBox_switch_CheckedChanged;
                // A failed close (tag CloseSwitchTag) sets the box back to checked, and a failed
                // open sets it back to unchecked, so the box keeps showing the last state that was
                // applied.
                checkBox_switch1.Checked = e.Request.Tag == CloseSwitchTag;
                checkBox_switch1.CheckedChanged += checkBox_switch_CheckedChanged;
                return;
            }
        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // The control passes itself as the sender, so a host that shows several of these can
            // tell which one finished.
            this.OnCompleteSettingEvent(this, EventArgs.Empty);
        }
    }
}
