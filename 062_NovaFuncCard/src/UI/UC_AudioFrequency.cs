/*
 * Reads and writes a function card's audio frequency mode, shown to the user as the system type
 * the card is connected to: the HDMI choice stands for F_48KHZ and the MSD300/MCTRL500 choice for
 * F_96KHZ. UpdateCurFCInfo must be called before either button is used, because both handlers read
 * the stored card address. The Refresh and Set handlers build a request through TGProtocolParser
 * and send it through the server proxy. Each request carries OperDataCompleteRequest as its
 * completion callback. That callback moves to the UI thread, logs the outcome to InfoDisplay_Info
 * and, for a successful read, sets the radio buttons from the parsed mode.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.FuncCard.Files;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem;

#endregion 

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 音频链路频率设置界面
    /// </summary>
    public partial class UC_AudioFrequency : UserControl
    {
        #region 私有变量

        /// <summary>
        /// 操作设备地址
        /// </summary>
        private FuncCardAddrInfo _curOperFCAddr = null;

        /// <summary>
        /// TG发送数据代理对象
        /// </summary>
        private LCTServerMessageProxy _serverProxy = null;


        private bool _isValidAddr = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 音频链路频率设置界面，构造函数
        /// </summary>
        public UC_AudioFrequency(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            // The proxy serves two purposes: it sends every read and write request, and it
            // supplies the equipment table that UpdataRadioButton checks.
            _serverProxy = serverProxy;
          
        }

        #endregion  

        /// <summary>
        /// 更新当前操作的功能卡地址
        /// </summary>
        /// <param name="curOperFCAddr">供更新实体对象副本</param>
        public void UpdateCurFCInfo(FuncCardAddrInfo curOperFCAddr, bool isValidAddr)
        {
            // The handlers read the cloned address kept here, not the caller's object; a null
            // argument throws before any state changes.
            _curOperFCAddr = curOperFCAddr.Clone();
            _isValidAddr = isValidAddr;
            EnableFormControl(isValidAddr);
            if (isValidAddr)
            {
                // Sends a read request with null arguments; the radio buttons change only later,
                // when OperDataCompleteRequest handles the reply.
                crystalButton_Refresh_Click(null, null);
            }
            else
            {
                // With no valid address the panels are disabled and the HDMI choice (48 kHz) is
                // shown as the default.
                radioButton_NormalCtrlSystem.Checked = false;
                radioButton_HDMI.Checked = true;
            }

            UpdataRadioButton(curOperFCAddr);
        }

        /// <summary>
        /// 音频选择按钮状态更新
        /// </summary>
        /// <param name="address"></param>
        private void UpdataRadioButton(FuncCardAddrInfo address)
        {
            radioButton_HDMI.Visible = true;

            // Only cards reached through a sender can be matched in the equipment table by port
            // name; directly connected cards keep both choices visible.
            if (!address.IsDirectConnectPort)
            {
                //读终端设备类型
                Dictionary<string, EquipmentInfo> equipDict = _serverProxy.EquipmentTable;
                if (equipDict != null && equipDict.ContainsKey(address.PortName))
                {
                    EquipmentInfo equipInfo = equipDict[address.PortName];
                    // For this module the HDMI choice is hidden and the standard controller is
                    // forced. The button is shown again above when another card is selected.
                    if (equipInfo.ModuleID == 0x1303)
                    {
                        radioButton_HDMI.Visible = false;
                        radioButton_HDMI.Checked = false;
                        radioButton_NormalCtrlSystem.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 启用、禁用界面
        /// </summary>
        /// <param name="isEnable"></param>
        private void EnableFormControl(bool isEnable)
        {
            // Both panels follow the same flag, so the notice and the controls are enabled or
            // disabled together.
            panel_Notice.Enabled = isEnable;
            panel_Ctrl.Enabled = isEnable;
        }

        private void OperDataCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            try
            {
                string frmTag = StaticTag.GetFrmTagFromTag(e.Request.Tag);

                // Drops replies whose tag belongs to another form, and replies that arrive after
                // the control is disposed.
                if (frmTag != StaticTag.FrmTag || this.IsDisposed) return;

                // Replies can arrive off the UI thread; the else branch re-enters this method
                // through Invoke so that controls are only touched on the UI thread.
                if (this.InvokeRequired == false)
                {
                    // 操作记录
                    string operInfo = "";
                    // 结果
                    string resultInfo = "";

                    // A reply counts as success only when the package result, the communication
                    // result and the ack code (0) all agree; otherwise it is logged in red.
                    if (e.Request.PackResult == PackageResults.ok &&
                        e.Request.CommResult == CommResults.Succeed &&
                        e.Request.AckCode == 0)
                    {
                        if (e.Request.Tag == StaticTag.AudioFrequencyPage_ReadAudioFrequency)
                        {
                            operInfo = Frm_FuncCardManagement.GetLangControlText("ReadFuncCardAudioFrequency", "读多功能卡连接系统类型");

                            PackageRequestReadData realPack = (PackageRequestReadData)e.Request;

                            // This initial value is only a placeholder; the out parameter
                            // overwrites it whenever parsing succeeds.
                            AudioFrequencyMode audioFreType = AudioFrequencyMode.F_48KHZ;
                            if (TGProtocolParser.FuncCard_ParseAudioFrequency(realPack, out audioFreType))
                            {
                                resultInfo = Frm_FuncCardManagement.ProtocalLangParser.GetPackageResultInfo(e.Request);

                                InfoDisplay_Info.WriteNetInfoToList(operInfo + ":" + resultInfo, Color.Green);

                                // Maps the mode back to the choices used by Set: 96 kHz selects
                                // MSD300/MCTRL500 and 48 kHz selects HDMI. Any other parsed mode
                                // is logged but leaves the radio buttons unchanged.
                                if (audioFreType == AudioFrequencyMode.F_96KHZ)
                                {
                                    //MSD300 or MCTRL500
                                    radioButton_NormalCtrlSystem.Checked = true;
                                    radioButton_HDMI.Checked = false;                                    
                                }
                                else  if (audioFreType == AudioFrequencyMode.F_48KHZ)
                                {
                                    radioButton_NormalCtrlSystem.Checked = false;
                                    radioButton_HDMI.Checked = true; ;
                                }
                            }
                            else
                            {
                                // The transport succeeded, but the payload could not be parsed
                                // into a mode, so the read is reported as failed.
                                resultInfo = Frm_FuncCardManagement.GetLangControlText("ParsedFailed", "失败！原因:数据解析失败!");

                                InfoDisplay_Info.WriteNetInfoToList(operInfo + ":" + resultInfo, Color.Red);
                            }

                            // Returning here stops a successful read from reaching the set branch
                            // below.
                            return;
                        }
                        else if (e.Request.Tag == StaticTag.AudioFrequencyPage_SetAudioFrequency)
                        {
                            operInfo = Frm_FuncCardManagement.GetLangControlText("SetFuncCardAudioFrequency", "设置多功能卡连接系统类型");

                            resultInfo = Frm_FuncCardManagement.ProtocalLangParser.GetPackageResultInfo(e.Request);

                            InfoDisplay_Info.WriteNetInfoToList(operInfo + ":" + resultInfo, Color.Green);

                            return;
                        }
                    }
                    else
                    {
                        // If the tag matches neither request, operInfo stays empty and the logged
                        // line begins with ":".
                        if (e.Request.Tag == StaticTag.AudioFrequencyPage_ReadAudioFrequency)
                        {
                            operInfo = Frm_FuncCardManagement.GetLangControlText("ReadFuncCardAudioFrequency", "读多功能卡连接系统类型");
                        }
                        else if (e.Request.Tag == StaticTag.AudioFrequencyPage_SetAudioFrequency)
                        {
                            operInfo = Frm_FuncCardManagement.GetLangControlText("SetFuncCardAudioFrequency", "设置多功能卡连接系统类型");
                        }

                        resultInfo = Frm_FuncCardManagement.ProtocalLangParser.GetPackageResultInfo(e.Request);

                        InfoDisplay_Info.WriteNetInfoToList(operInfo + ":" + resultInfo, Color.Red);
                    }

                }
                else
                {
                    CompletePackageRequestEventHandler cd = new CompletePackageRequestEventHandler(OperDataCompleteRequest);
                    this.Invoke(cd, new object[] { sender, e });
                }
            }
            catch (Exception exc)
            {
                // Exceptions, including those from Invoke, are logged and swallowed, so a bad
                // reply never escapes to the caller.
                SystemLogCtrl.Error(string.Format("#devlog >> UC_AudioFrequency >> OperDataCompleteRequest >> Exception:{0}", exc.ToString()));
            }
        }


        #region 点击按钮 读取、设置音频链路频率

        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            //连接设备为不可用时
            if (SaticFunction.DetectCommPortIsInValid(_serverProxy, _curOperFCAddr.PortName) == false)
            {
                string str = Frm_FuncCardManagement.GetLangControlText("ReadFuncCardAudioFrequencyFailed", "读多功能卡音频采样频率失败！原因:") + _curOperFCAddr.PortName + ":" +
                       Frm_FuncCardManagement.GetLangControlText("CanNotConnectDevice", "未连接到硬件设备!");

                InfoDisplay_Info.WriteNetInfoToList(str, Color.Red);
            }
            else
            {
                PackageRequestReadData pack = null;
                // A directly connected card is addressed by its card address alone, cast to a
                // byte. A card behind a sender also needs the sender and port addresses.
                if (_curOperFCAddr.IsDirectConnectPort)
                {
                    pack = TGProtocolParser.FuncCard_ReadAudioFrequency(_curOperFCAddr.PortName, (byte)_curOperFCAddr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.AudioFrequencyPage_ReadAudioFrequency,
                             null, OperDataCompleteRequest);
                }
                else
                {
                    pack = TGProtocolParser.FuncCard_ReadAudioFrequency(_curOperFCAddr.PortName, _curOperFCAddr.SenderAddr, _curOperFCAddr.PortAddr, _curOperFCAddr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.AudioFrequencyPage_ReadAudioFrequency,
                       null, OperDataCompleteRequest);
                }

                // The send only queues the request; its result arrives through
                // OperDataCompleteRequest and is matched by the read tag.
                _serverProxy.SendRequestReadData(pack);
            }
        }
   
        
        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            //连接设备为不可用时
            if (SaticFunction.DetectCommPortIsInValid(_serverProxy, _curOperFCAddr.PortName) == false)
            {
                string str = Frm_FuncCardManagement.GetLangControlText("SetFuncCardAudioFrequencyFailed", "设置多功能卡音频采样频率失败！原因:") + _curOperFCAddr.PortName + ":" +
                       Frm_FuncCardManagement.GetLangControlText("CanNotConnectDevice", "未连接到硬件设备!");

                InfoDisplay_Info.WriteNetInfoToList(str, Color.Red);
            }
            else
            {
                PackageRequestWriteData pack = null;

                // If neither radio button is checked, 48 kHz (the HDMI mode) is written.
                AudioFrequencyMode audioMode = AudioFrequencyMode.F_48KHZ;
                if (radioButton_HDMI.Checked)
                {
                    audioMode = AudioFrequencyMode.F_48KHZ;
                }
                else if (radioButton_NormalCtrlSystem.Checked)
                {
                    audioMode = AudioFrequencyMode.F_96KHZ;
                }

                if (_curOperFCAddr.IsDirectConnectPort)
                {
                    // The direct-connect request passes the same false persistence flag as the
                    // sender branch below.
                    pack = TGProtocolParser.FuncCard_SetAudioFrequency(_curOperFCAddr.PortName, (byte)_curOperFCAddr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.AudioFrequencyPage_SetAudioFrequency,
                             false, audioMode, null, OperDataCompleteRequest);
                }
                else
                {
                    pack = TGProtocolParser.FuncCard_SetAudioFrequency(_curOperFCAddr.PortName, _curOperFCAddr.SenderAddr, _curOperFCAddr.PortAddr, _curOperFCAddr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.AudioFrequencyPage_SetAudioFrequency,
                      false/*false:存储到flash中；true：掉电不保存*/, audioMode, null, OperDataCompleteRequest);
                }

                // Completion is logged by the set branch of OperDataCompleteRequest, which reports
                // the result but does not re-read the mode.
                _serverProxy.SendRequestWriteData(pack);
            }
        }    
        #endregion
    }
}
