/*
 * Shows eight rows of start and stop time pickers, one row per power way of a function card, with
 * a note label beside each row, and sends the edited times to the card. The host pushes data in
 * through UpdateDateTimePicker, UpdatePowerNote, FuncCardAddr, FuncCardList and the async
 * properties, and the Load handler copies the cached times into the pickers. On Send, the pickers
 * are read back into _powerOperTimeList and a write request is sent through the server proxy to
 * the card address. For asynchronous systems, a per-port card list is then built from the stored
 * system data and sent by serial number. Both results arrive on callbacks that move onto the UI
 * thread before logging or showing a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

using Nova.IO;
using Nova.IO.Port;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Lct.Framework.Common;

using Nova.FuncCard.Files;
using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
using Nova.Equipment.Protocol.TGProtocol;

using System.Timers;
using Nova.Resource.Language;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 小时分钟UserControl
    /// </summary>
    public class UC_AutoPLC : UserControl
    {
        #region 私有变量

        //客户端服务代理
        private LCTServerMessageProxy _serverProxy = null;

        //功能卡地址信息
        private FuncCardAddrInfo _funCardAddr = new FuncCardAddrInfo();

        //定时开关机时间
        private List<PowerOperateTime> _powerOperTimeList = new List<PowerOperateTime>();

        //电源操作时间
        private PowerOperateTime _powerOperInfo = new PowerOperateTime();


        //控制区是否可用
        private bool _isValidAddr = false;

        private readonly string CLASS_NAME = "UC_AutoPLC";

        #endregion

        #region 属性

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            // Setting this property also enables or disables all sixteen pickers and the Send
            // button in one step. That is the only path by which EnableAllControl runs.
            set
            {
                _isValidAddr = value;

                EnableAllControl(_isValidAddr);
            }
        }

        /// <summary>
        /// 当前地址信息
        /// </summary>
        public FuncCardAddrInfo FuncCardAddr
        {
            get { return _funCardAddr; }
            // The send path reads this object for the port name, the direct-connect flag and the
            // sender, port and card addresses. Assigning it sends nothing by itself.
            set 
            { 
                _funCardAddr = value; 
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">传入客户端服务代理</param>
        public UC_AutoPLC(LCTServerMessageProxy serverProxy)
        {
            // The designer controls must exist before anything touches the pickers. The Load
            // handler and UpdateDateTimePicker both assume this call has already run.
            InitializeComponent();

            //客户端服务代理
            _serverProxy = serverProxy;

            // Seeds the cache with POWERCNT entries, each opening at 08:00:00 and closing at
            // 22:00:00 on today's date. Only the time part shows, because the pickers use Time
            // format. The Load and Send handlers index entries 0 to 7, so this count must be at
            // least eight.
            for (int i = 0; i < StaticValueInfo.POWERCNT; i++)
            {
                _powerOperInfo.OpenTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);
                _powerOperInfo.CloseTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 22, 0, 0);
                _powerOperTimeList.Add(_powerOperInfo);
            }
        }

        #region 自定义函数

        /// <summary>
        /// 更新开关机备注
        /// </summary>
        /// <param name="noteInfo">备注信息</param>
        public void UpdatePowerNote(PowerNoteInfo noteInfo)
        {
            //备注
            if ((null == noteInfo) || (null == noteInfo.WayNote))
            {
                //第1路
                this.label_OneNote.Text = "";

                //第2路
                this.label_TwoNote.Text = "";

                //第3路
                this.label_ThreeNote.Text = "";

                //第4路
                this.label_FourNote.Text = "";

                //第5路
                this.label_FiveNote.Text = "";

                //第6路
                this.label_SixNote.Text = "";

                //第7路
                this.label_SevenNote.Text = "";
                //第8路
                this.label_EightNote.Text = "";
            }
            else
            {
                //备注
                //第1路
                int index = 0;
                // A label is written only when WayNote has an entry at its index, and labels past
                // the end of the array keep their previous text. For example, an array of length 3
                // fills notes 1 to 3 and leaves notes 4 to 8 as they were, while a null argument
                // or null array blanks all eight.
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_OneNote.Text = noteInfo.WayNote[index];
                }

                //第2路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_TwoNote.Text = noteInfo.WayNote[index];
                }

                //第3路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_ThreeNote.Text = noteInfo.WayNote[index];
                }

                //第4路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_FourNote.Text = noteInfo.WayNote[index];
                }

                //第5路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_FiveNote.Text = noteInfo.WayNote[index];
                }

                //第6路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_SixNote.Text = noteInfo.WayNote[index];
                }

                //第7路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_SevenNote.Text = noteInfo.WayNote[index];
                }

                //第8路
                index++;
                if (index < noteInfo.WayNote.Length)
                {
                    this.label_EightNote.Text = noteInfo.WayNote[index];
                }
            }
        }

        /// <summary>
        /// 更新串口的定时开关机信息
        /// </summary>
        /// <param name="powerOperTime">定时开关机时间</param>
        public void UpdateDateTimePicker(List<PowerOperateTime> powerOperTime)
        {
            // A null list, or one whose count differs from POWERCNT, returns silently. In that
            // case both the cached list and the pickers stay unchanged.
            if ((null == powerOperTime) || (powerOperTime.Count != StaticValueInfo.POWERCNT))
            {
                return;
            }

            for (int i = 0; i < StaticValueInfo.POWERCNT; i++)
            {
                // Each slot is refreshed by copying the incoming open and close times into the
                // shared _powerOperInfo holder and then storing that holder back at the same
                // index.
                this._powerOperInfo.OpenTime = powerOperTime[i].OpenTime;
                this._powerOperInfo.CloseTime = powerOperTime[i].CloseTime;
                this._powerOperTimeList[i] = _powerOperInfo;
            }

            //一路
            dateTimePicker_OneStart.Value = powerOperTime[0].OpenTime;
            // The pickers are filled from the argument rather than from the cache, with indices 0
            // to 7 mapping to ways one to eight. DateTimePicker.Value throws if a time falls
            // outside the picker's MinDate and MaxDate range.
            dateTimePicker_OneStop.Value = powerOperTime[0].CloseTime;

            //二路
            dateTimePicker_TwoStart.Value = powerOperTime[1].OpenTime;
            dateTimePicker_TwoStop.Value = powerOperTime[1].CloseTime;

            //三路
            dateTimePicker_ThreeStart.Value = powerOperTime[2].OpenTime;
            dateTimePicker_ThreeStop.Value = powerOperTime[2].CloseTime;

            //四路
            dateTimePicker_FourStart.Value = powerOperTime[3].OpenTime;
            dateTimePicker_FourStop.Value = powerOperTime[3].CloseTime;

            //五路
            dateTimePicker_FiveStart.Value = powerOperTime[4].OpenTime;
            dateTimePicker_FiveStop.Value = powerOperTime[4].CloseTime;

            //六路
            dateTimePicker_SixStart.Value = powerOperTime[5].OpenTime;
            dateTimePicker_SixStop.Value = powerOperTime[5].CloseTime;

            //七路
            dateTimePicker_SevenStart.Value = powerOperTime[6].OpenTime;
            dateTimePicker_SevenStop.Value = powerOperTime[6].CloseTime;

            //八路
            dateTimePicker_EightStart.Value = powerOperTime[7].OpenTime;
            dateTimePicker_EightStop.Value = powerOperTime[7].CloseTime;
        }

        /// <summary>
        /// 所有控件是否可用
        /// </summary>
        /// <param name="isEnable">传入值</param>
        private void EnableAllControl(bool isEnable)
        {
            //一路
            dateTimePicker_OneStart.Enabled = isEnable;
            // Each way's start and stop pickers are toggled as a pair. The Send button follows the
            // same flag, so a disabled control cannot start a send.
            dateTimePicker_OneStop.Enabled = isEnable;

            //二路
            dateTimePicker_TwoStart.Enabled = isEnable;
            dateTimePicker_TwoStop.Enabled = isEnable;

            //三路
            dateTimePicker_ThreeStart.Enabled = isEnable;
            dateTimePicker_ThreeStop.Enabled = isEnable;

            //四路
            dateTimePicker_FourStart.Enabled = isEnable;
            dateTimePicker_FourStop.Enabled = isEnable;

            //五路
            dateTimePicker_FiveStart.Enabled = isEnable;
            dateTimePicker_FiveStop.Enabled = isEnable;

            //六路
            dateTimePicker_SixStart.Enabled = isEnable;
            dateTimePicker_SixStop.Enabled = isEnable;

            //七路
            dateTimePicker_SevenStart.Enabled = isEnable;
            dateTimePicker_SevenStop.Enabled = isEnable;

            //八路
            dateTimePicker_EightStart.Enabled = isEnable;
            dateTimePicker_EightStop.Enabled = isEnable;

            //发送
            crystalButton_Send.Enabled = isEnable;

        } 

        /// <summary>
        /// 发送开关机时间
        /// </summary>
        private void SendOpenAndCloseTime()
        {
            //请求包
            PackageRequestWriteData request;

            // When this check returns false, the port name followed by the localized no-device
            // text is shown as a top-most warning and no request is built.
            if (false == SaticFunction.DetectCommPortIsInValid(_serverProxy, _funCardAddr.PortName))
            {
                string cont = Frm_FuncCardManagement.GetLangControlText("NoDevice", "未连接到硬件设备!");

                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, _funCardAddr.PortName + cont, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            request = null;

            // The direct-connect flag selects the protocol overload. A direct port is addressed by
            // port name plus the card address cast to byte, which keeps only the low eight bits,
            // so 300 becomes 44. Otherwise the sender, port and card addresses are passed as they
            // are.
            if (_funCardAddr.IsDirectConnectPort)
            {
                // The tag passed here is the value WriteDataCompleteRequest compares against.
                // Changing it on one side without the other silences both the success log and the
                // failure message.
                request = TGProtocolParser.FuncCard_SetPowerOperTime(_funCardAddr.PortName, (byte)_funCardAddr.FuncCardAddr, StaticValueInfo.SendDataTimeOut,
                    StaticTag.AutoPowerPage_SetFCPowerAutoTime,false,
                    _powerOperTimeList,
                    null, WriteDataCompleteRequest);
            }
            else
            {
                // This is the routed form, carrying the same tag, timeout and _powerOperTimeList,
                // so both branches report through the same callback.
                request = TGProtocolParser.FuncCard_SetPowerOperTime(
                     _funCardAddr.PortName,
                    _funCardAddr.SenderAddr, _funCardAddr.PortAddr, _funCardAddr.FuncCardAddr, StaticValueInfo.SendDataTimeOut,
                    StaticTag.AutoPowerPage_SetFCPowerAutoTime, false, _powerOperTimeList,
                    null, WriteDataCompleteRequest);
            }

            //发送写请求，返回结果
            _serverProxy.SendRequestWriteData(request);

        }

        /// <summary>
        /// 写命令完成回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case the method re-enters
            // itself through Invoke, which blocks the calling thread until the UI thread has
            // handled it.
            if (!this.InvokeRequired)
            {
                // A write counts as successful only when the package result is ok, the
                // communication succeeded and the acknowledgement code is 0. Success is only
                // logged, while any other outcome for this tag shows a warning box.
                if ((e.Request.PackResult == PackageResults.ok)
                    && (e.Request.CommResult == CommResults.Success)
                    && (e.Request.AckCode == 0))
                {
                    if (e.Request.Tag == StaticTag.AutoPowerPage_SetFCPowerAutoTime)
                    {
                        SystemLogCtrl.Info("设置电源启动和停止时间成功！");
                    }
                }
                else
                {
                    if (e.Request.Tag == StaticTag.AutoPowerPage_SetFCPowerAutoTime)
                    {
                        string cont = Frm_FuncCardManagement.GetLangControlText("SetStartTimeFailed", "设置电源启动和停止时间失败!");

                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, cont, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
            }
            else
            {
                // Invoke is synchronous, so the worker thread waits until the message box on the
                // UI thread has been closed.
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(WriteDataCompleteRequest);
                this.Invoke(callback, new object[] { sender, e });
            }

        }

        #endregion

        #region 窗口事件

        /// <summary>
        /// Copies the cached list into the pickers when the control first loads. Before any
        /// UpdateDateTimePicker call, these are the 08:00 and 22:00 defaults set by the
        /// constructor.
        /// </summary>
        private void UC_AutoPLC_Load(object sender, EventArgs e)
        {
            //一路
            dateTimePicker_OneStart.Value = _powerOperTimeList[0].OpenTime;
            dateTimePicker_OneStop.Value = _powerOperTimeList[0].CloseTime;
            //二路
            dateTimePicker_TwoStart.Value = _powerOperTimeList[1].OpenTime;
            dateTimePicker_TwoStop.Value = _powerOperTimeList[1].CloseTime;

            //三路
            dateTimePicker_ThreeStart.Value = _powerOperTimeList[2].OpenTime;
            dateTimePicker_ThreeStop.Value = _powerOperTimeList[2].CloseTime;

            //四路
            dateTimePicker_FourStart.Value = _powerOperTimeList[3].OpenTime;
            dateTimePicker_FourStop.Value = _powerOperTimeList[3].CloseTime;

            //五路
            dateTimePicker_FiveStart.Value = _powerOperTimeList[4].OpenTime;
            dateTimePicker_FiveStop.Value = _powerOperTimeList[4].CloseTime;

            //六路
            dateTimePicker_SixStart.Value = _powerOperTimeList[5].OpenTime;
            dateTimePicker_SixStop.Value = _powerOperTimeList[5].CloseTime;

            //七路
            dateTimePicker_SevenStart.Value = _powerOperTimeList[6].OpenTime;
            dateTimePicker_SevenStop.Value = _powerOperTimeList[6].CloseTime;

            //八路
            dateTimePicker_EightStart.Value = _powerOperTimeList[7].OpenTime;
            dateTimePicker_EightStop.Value = _powerOperTimeList[7].CloseTime;

        }

        /// <summary>
        /// 发送按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            //一路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_OneStart.Value);
            // Each way is read through the shared holder and then stored into its slot. All eight
            // slots must be filled before SendOpenAndCloseTime runs, because the request is built
            // from _powerOperTimeList. Convert.ToDateTime on a DateTime returns the same value.
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_OneStop.Value);
            // After the direct write request has been sent, SetAsyncCofig performs the second,
            // asynchronous send. It only does anything when CurSystemType is Asynchronous.
            this._powerOperTimeList[0] = _powerOperInfo;

            //二路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_TwoStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_TwoStop.Value);
            this._powerOperTimeList[1] = _powerOperInfo;

            //三路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_ThreeStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_ThreeStop.Value);
            this._powerOperTimeList[2] = _powerOperInfo;

            //四路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_FourStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_FourStop.Value);
            this._powerOperTimeList[3] = _powerOperInfo;

            //五路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_FiveStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_FiveStop.Value);
            this._powerOperTimeList[4] = _powerOperInfo;

            //六路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_SixStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_SixStop.Value);
            this._powerOperTimeList[5] = _powerOperInfo;

            //七路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_SevenStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_SevenStop.Value);
            this._powerOperTimeList[6] = _powerOperInfo;

            //八路
            this._powerOperInfo.OpenTime = Convert.ToDateTime(dateTimePicker_EightStart.Value);
            this._powerOperInfo.CloseTime = Convert.ToDateTime(dateTimePicker_EightStop.Value);
            this._powerOperTimeList[7] = _powerOperInfo;

            //发送开关机时间
            SendOpenAndCloseTime();

            //串口用此方式
            SetAsyncCofig();
        }

        #endregion
        #region 串口异步设置

        /// <summary>
        /// GetConfigInfo uses ComIndex to choose the entry in CurAllCommPortInfoList, and uses
        /// ComName to filter SysData.PowerConfigInfo by port name. The two should refer to the same
        /// port.
        /// </summary>
        public int ComIndex { get; set; }
        public string ComName { get; set; }

        /// <summary>
        /// Defaults to Synchronous. Only Asynchronous makes the Send button also build and send the
        /// card list.
        /// </summary>
        private Nova.Lct.Framework.Common.SystemType _curSystemType = Nova.Lct.Framework.Common.SystemType.Synchronous;
        /// <summary>
        /// 系统类型
        /// </summary>
        public Nova.Lct.Framework.Common.SystemType CurSystemType
        {
            get { return _curSystemType; }
            set { _curSystemType = value; }
        }


        //发送数据用
        private string _currentAsyncSN = "";
        /// <summary>
        /// The serial number the async send is addressed to. If it is null or empty, SetAsyncCofig
        /// shows the failure message instead of sending.
        /// </summary>
        public string CurrentAsyncSN
        {
            get { return _currentAsyncSN; }
            set { _currentAsyncSN = value; }
        }

        /// <summary>
        /// Rebuilt from scratch on each GetConfigInfo call and then passed to SetFunCardConfig.
        /// </summary>
        List<FunCardInfo> _funCardInfoAllList = new List<FunCardInfo>();

        FuncCardSysData SysData = null;
        List<CommPortHWInfo> CurAllCommPortInfoList = new List<CommPortHWInfo>();
        /// <summary>
        /// Stores both references for later. Nothing is read until the Send button is pressed, so
        /// this must be called before an asynchronous send.
        /// </summary>
        public void FuncCardList(FuncCardSysData sysData, List<CommPortHWInfo> curAllCommPortInfoList)
        {
            SysData = sysData;
            CurAllCommPortInfoList = curAllCommPortInfoList;
        }
        /// <summary>
        /// 组织串口异步发送的数据信息
        /// </summary>
        /// <returns></returns>
        private bool GetConfigInfo()
        {
            // Builds one FunCardInfo per power configuration on the current port. Any exception
            // along the way, including an index past the end of a note or device list, is logged
            // and turns into a false return.
            try
            {
                _funCardInfoAllList = new List<FunCardInfo>();
                CommPortHWInfo currCommPortHWInfo = new CommPortHWInfo();
                List<FuncCardConfigInfo> funcCardConfigInfoList = new List<FuncCardConfigInfo>();

                // When ComIndex is out of range, a fresh, empty CommPortHWInfo is used in place of
                // a listed port.
                if (CurAllCommPortInfoList.Count > ComIndex)
                {
                    currCommPortHWInfo = CurAllCommPortInfoList[ComIndex];
                }
                // 组织当前串口所携带的数据
                foreach (var senderInfo in currCommPortHWInfo.SenderInfoList)
                {
                    // Flattens the sender, port and card nesting into one list, so cards can later
                    // be matched by address alone.
                    foreach (var portInfo in senderInfo.PorInfoList)
                    {
                        foreach (var config in portInfo.FuncCardList)
                        {
                            funcCardConfigInfoList.Add(config);
                        }
                    }
                }

                if (SysData != null)
                {
                    // If SysData is null this block is skipped, and the method still returns true
                    // with an empty list.
                    var funcCardOperateInfoList = SysData.PowerConfigInfo.Where(x =>   x.AddrInfo.PortName == ComName);
                    foreach (var funcCardOperateInfo in funcCardOperateInfoList)
                    {
                        FunCardInfo funcCardInfo = new FunCardInfo();

                        // The port address becomes PortIndex and the card address becomes
                        // ConnectIndex in the outgoing record.
                        funcCardInfo.PortIndex = funcCardOperateInfo.AddrInfo.PortAddr;
                        funcCardInfo.ConnectIndex = funcCardOperateInfo.AddrInfo.FuncCardAddr;

                        List<PowerBeanInfo> powerBeanList = new List<PowerBeanInfo>();
                        //保存PLC备注信息
                        for (int index = 0; index < 8; index++)
                        {
                            //名称
                            string wayNote = funcCardOperateInfo.CurPLCNotes.WayNote[index];
                            // Indices 0 to 7 of WayNote are read, so fewer than eight entries
                            // throws and the catch returns false. A note longer than 39 characters
                            // is cut to its first 40, so a 45-character note keeps 40. A
                            // 40-character note is unchanged, and a null note is sent as an empty
                            // string.
                            if (null != wayNote && wayNote.Length > 39)
                            {
                                wayNote = wayNote.Substring(0, 40);
                            }
                            powerBeanList.Add(new PowerBeanInfo
                            {
                                PowerIndex = index,
                                PowerType = wayNote ?? "",
                                PowerState = 0
                            });
                        }
                        funcCardInfo.PowerBeanList = powerBeanList;


                        // Matching uses only the card address and the port address, and the first
                        // match wins.
                        var temp_FuncCardConfigInfo = funcCardConfigInfoList.FirstOrDefault
                            (
                             x => x.AddrInfo.FuncCardAddr == funcCardOperateInfo.AddrInfo.FuncCardAddr && x.AddrInfo.PortAddr == funcCardOperateInfo.AddrInfo.PortAddr

                             );
                        if (null != temp_FuncCardConfigInfo)
                        {
                            //不带调光的，或负扫的不用做特殊处理
                            for (int i = 0; i < temp_FuncCardConfigInfo.DeviceTypeList.Count; i++)
                            {
                                // The scanning blue type is rewritten as Blue and the scanning
                                // green type as Red. These writes go into the device type list
                                // itself rather than into a copy.
                                if (temp_FuncCardConfigInfo.DeviceTypeList[i] == OutDeviceType.ScaningBlue)
                                {
                                    temp_FuncCardConfigInfo.DeviceTypeList[i] = OutDeviceType.Blue;
                                }
                                if (temp_FuncCardConfigInfo.DeviceTypeList[i] == OutDeviceType.ScaningGreen)
                                {
                                    temp_FuncCardConfigInfo.DeviceTypeList[i] = OutDeviceType.Red;
                                }
                            }

                            // Exactly four device entries are built from list positions 0 to 3, so
                            // a shorter list throws and the method returns false. When no
                            // configuration matched, ExDeviceBeanList is left unset.
                            funcCardInfo.ExDeviceBeanList = new List<ExDeviceBeanInfo>()
                            {
                                 new ExDeviceBeanInfo
                                {
                                     DeviceIndex = 0,
                                      DeviceType =(int)temp_FuncCardConfigInfo.DeviceTypeList[0]
                                },
                                new ExDeviceBeanInfo
                                {
                                     DeviceIndex = 1,
                                      DeviceType =(int)temp_FuncCardConfigInfo.DeviceTypeList[1]
                                },
                                new ExDeviceBeanInfo
                                {
                                     DeviceIndex = 2,
                                      DeviceType =(int)temp_FuncCardConfigInfo.DeviceTypeList[2]
                                },
                                new ExDeviceBeanInfo
                                {
                                     DeviceIndex = 3,
                                      DeviceType =(int)temp_FuncCardConfigInfo.DeviceTypeList[3]
                                }
                            }
                            ;
                        }
                        // The card is added whether or not a matching configuration was found.
                        _funCardInfoAllList.Add(funcCardInfo);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The message and stack trace go to the error log. Entries added before the
                // failure stay in _funCardInfoAllList, but the false return stops SetAsyncCofig
                // from sending them.
                SystemLogCtrl.Error("Ex:" + ex.Message + ":" + ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// 串口异步方式设置
        /// </summary>
        private void SetAsyncCofig()
        {
            // 发送串口配置参数1
            if (_curSystemType == Nova.Lct.Framework.Common.SystemType.Asynchronous)
            {
                // GetConfigInfo runs first, so the list is rebuilt even when the serial number
                // turns out to be empty. Either failure logs the error and shows an information
                // box.
                if (!GetConfigInfo() || string.IsNullOrEmpty(CurrentAsyncSN))
                {
                    string cont = "";

                    SystemLogCtrl.Error("参数组织失败");

                    cont = Frm_FuncCardManagement.GetLangControlText("SendFunCardConfigFailed", "发送失败");

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, cont, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                #region Nova设计方式
                Action<SetFunCardConfigResult> callBack = CompleteSendFunCardInfo;
                // The send completes later on CompleteSendFunCardInfo, which receives the result
                // object.
                AsyncSetFunCardConfig.SetFunCardConfig(CurrentAsyncSN, _funCardInfoAllList, callBack);
                #endregion
            }
        }
        /// <summary>
        /// 异步设置回调函数
        /// </summary>
        /// <param name="result"></param>
        private void CompleteSendFunCardInfo(SetFunCardConfigResult result)
        {
            // Re-enters itself on the UI thread with a synchronous Invoke, so the message box
            // below is always shown from the UI thread.
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    CompleteSendFunCardInfo(result);
                }));
            }
            else
            {
                string cont = "";
                // A null result is treated as a failure. The description and error code are added
                // to the log line only when a result object exists.
                if (result != null && result.IsSucess)
                {
                    cont = Frm_FuncCardManagement.GetLangControlText("SendFunCardConfigSuccessd", "发送成功!");

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, cont, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    SystemLogCtrl.Error("发送失败!" + (result != null ? result.Description + ":" + result.ErrorCode : ""));

                    cont = Frm_FuncCardManagement.GetLangControlText("SendFunCardConfigFailed", "发送失败!");

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, cont, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }


        }
        #endregion

        /// <summary>
        /// This handler is wired to the label's Click event in InitializeComponent and does
        /// nothing. Removing it also requires removing the matching += line there; the same holds
        /// for the empty handlers below.
        /// </summary>
        private void label_EightNote_Click(object sender, EventArgs e)
        {

        }

        private void label_SevenNote_Click(object sender, EventArgs e)
        {

        }

        private void label_SixNote_Click(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_EightStop_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_EightStart_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label_EightWay_Click(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_SevenStop_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_SevenStart_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label_SevenWay_Click(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_SixStop_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_SixStart_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label_SixWay_Click(object sender, EventArgs e)
        {

        }

        private void label_FiveWay_Click(object sender, EventArgs e)
        {

        }

        private void label_FiveNote_Click(object sender, EventArgs e)
        {

        }

        private void label_FourNote_Click(object sender, EventArgs e)
        {

        }

        private void dateTimePicker_FiveStop_ValueChanged(object sender, EventArgs e)
        {

        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here. The child controls are
            // disposed by base.Dispose through the Controls collection.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_OneWay = new System.Windows.Forms.Label();
            this.label_TwoWay = new System.Windows.Forms.Label();
            this.dateTimePicker_OneStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_OneStop = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_TwoStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_TwoStop = new System.Windows.Forms.DateTimePicker();
            this.label_THreeWay = new System.Windows.Forms.Label();
            this.dateTimePicker_FourStop = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_FourStart = new System.Windows.Forms.DateTimePicker();
            this.label_FourWay = new System.Windows.Forms.Label();
            this.dateTimePicker_FiveStop = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_FiveStart = new System.Windows.Forms.DateTimePicker();
            this.label_FiveWay = new System.Windows.Forms.Label();
            this.dateTimePicker_SixStop = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_SixStart = new System.Windows.Forms.DateTimePicker();
            this.label_SixWay = new System.Windows.Forms.Label();
            this.dateTimePicker_SevenStop = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_SevenStart = new System.Windows.Forms.DateTimePicker();
            this.label_SevenWay = new System.Windows.Forms.Label();
            this.dateTimePicker_EightStop = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_EightStart = new System.Windows.Forms.DateTimePicker();
            this.label_EightWay = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.label_EightNote = new System.Windows.Forms.Label();
            this.label_SevenNote = new System.Windows.Forms.Label();
            this.label_SixNote = new System.Windows.Forms.Label();
            this.label_FiveNote = new System.Windows.Forms.Label();
            this.label_FourNote = new System.Windows.Forms.Label();
            this.label_ThreeNote = new System.Windows.Forms.Label();
            this.label_TwoNote = new System.Windows.Forms.Label();
            this.label_OneNote = new System.Windows.Forms.Label();
            this.dateTimePicker_ThreeStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_ThreeStop = new System.Windows.Forms.DateTimePicker();
            this.label_Start = new System.Windows.Forms.Label();
            this.label_Stop = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_OneWay
            // 
            this.label_OneWay.AutoEllipsis = true;
            this.label_OneWay.BackColor = System.Drawing.Color.Transparent;
            this.label_OneWay.Location = new System.Drawing.Point(6, 30);
            this.label_OneWay.Name = "label_OneWay";
            this.label_OneWay.Size = new System.Drawing.Size(89, 25);
            this.label_OneWay.TabIndex = 0;
            this.label_OneWay.Text = "第一路:";
            // 
            // label_TwoWay
            // 
            this.label_TwoWay.AutoEllipsis = true;
            this.label_TwoWay.BackColor = System.Drawing.Color.Transparent;
            this.label_TwoWay.Location = new System.Drawing.Point(6, 63);
            this.label_TwoWay.Name = "label_TwoWay";
            this.label_TwoWay.Size = new System.Drawing.Size(89, 25);
            this.label_TwoWay.TabIndex = 0;
            this.label_TwoWay.Text = "第二路:";
            // 
            // dateTimePicker_OneStart
            // 
            this.dateTimePicker_OneStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_OneStart.Location = new System.Drawing.Point(101, 30);
            this.dateTimePicker_OneStart.Name = "dateTimePicker_OneStart";
            this.dateTimePicker_OneStart.ShowUpDown = true;
            this.dateTimePicker_OneStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_OneStart.TabIndex = 1;
            // 
            // dateTimePicker_OneStop
            // 
            this.dateTimePicker_OneStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_OneStop.Location = new System.Drawing.Point(209, 28);
            this.dateTimePicker_OneStop.Name = "dateTimePicker_OneStop";
            this.dateTimePicker_OneStop.ShowUpDown = true;
            this.dateTimePicker_OneStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_OneStop.TabIndex = 2;
            // 
            // dateTimePicker_TwoStart
            // 
            this.dateTimePicker_TwoStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_TwoStart.Location = new System.Drawing.Point(101, 61);
            this.dateTimePicker_TwoStart.Name = "dateTimePicker_TwoStart";
            this.dateTimePicker_TwoStart.ShowUpDown = true;
            this.dateTimePicker_TwoStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_TwoStart.TabIndex = 3;
            // 
            // dateTimePicker_TwoStop
            // 
            this.dateTimePicker_TwoStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_TwoStop.Location = new System.Drawing.Point(209, 62);
            this.dateTimePicker_TwoStop.Name = "dateTimePicker_TwoStop";
            this.dateTimePicker_TwoStop.ShowUpDown = true;
            this.dateTimePicker_TwoStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_TwoStop.TabIndex = 4;
            // 
            // label_THreeWay
            // 
            this.label_THreeWay.AutoEllipsis = true;
            this.label_THreeWay.BackColor = System.Drawing.Color.Transparent;
            this.label_THreeWay.Location = new System.Drawing.Point(6, 100);
            this.label_THreeWay.Name = "label_THreeWay";
            this.label_THreeWay.Size = new System.Drawing.Size(89, 25);
            this.label_THreeWay.TabIndex = 5;
            this.label_THreeWay.Text = "第三路:";
            // 
            // dateTimePicker_FourStop
            // 
            this.dateTimePicker_FourStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_FourStop.Location = new System.Drawing.Point(209, 128);
            this.dateTimePicker_FourStop.Name = "dateTimePicker_FourStop";
            this.dateTimePicker_FourStop.ShowUpDown = true;
            this.dateTimePicker_FourStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_FourStop.TabIndex = 10;
            // 
            // dateTimePicker_FourStart
            // 
            this.dateTimePicker_FourStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_FourStart.Location = new System.Drawing.Point(101, 127);
            this.dateTimePicker_FourStart.Name = "dateTimePicker_FourStart";
            this.dateTimePicker_FourStart.ShowUpDown = true;
            this.dateTimePicker_FourStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_FourStart.TabIndex = 9;
            // 
            // label_FourWay
            // 
            this.label_FourWay.AutoEllipsis = true;
            this.label_FourWay.BackColor = System.Drawing.Color.Transparent;
            this.label_FourWay.Location = new System.Drawing.Point(6, 131);
            this.label_FourWay.Name = "label_FourWay";
            this.label_FourWay.Size = new System.Drawing.Size(89, 25);
            this.label_FourWay.TabIndex = 8;
            this.label_FourWay.Text = "第四路:";
            // 
            // dateTimePicker_FiveStop
            // 
            this.dateTimePicker_FiveStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_FiveStop.Location = new System.Drawing.Point(209, 161);
            this.dateTimePicker_FiveStop.Name = "dateTimePicker_FiveStop";
            this.dateTimePicker_FiveStop.ShowUpDown = true;
            this.dateTimePicker_FiveStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_FiveStop.TabIndex = 13;
            this.dateTimePicker_FiveStop.ValueChanged += new System.EventHandler(this.dateTimePicker_FiveStop_ValueChanged);
            // 
            // dateTimePicker_FiveStart
            // 
            this.dateTimePicker_FiveStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_FiveStart.Location = new System.Drawing.Point(101, 160);
            this.dateTimePicker_FiveStart.Name = "dateTimePicker_FiveStart";
            this.dateTimePicker_FiveStart.ShowUpDown = true;
            this.dateTimePicker_FiveStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_FiveStart.TabIndex = 12;
            // 
            // label_FiveWay
            // 
            this.label_FiveWay.AutoEllipsis = true;
            this.label_FiveWay.BackColor = System.Drawing.Color.Transparent;
            this.label_FiveWay.Location = new System.Drawing.Point(6, 164);
            this.label_FiveWay.Name = "label_FiveWay";
            this.label_FiveWay.Size = new System.Drawing.Size(89, 25);
            this.label_FiveWay.TabIndex = 11;
            this.label_FiveWay.Text = "第五路:";
            this.label_FiveWay.Click += new System.EventHandler(this.label_FiveWay_Click);
            // 
            // dateTimePicker_SixStop
            // 
            this.dateTimePicker_SixStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_SixStop.Location = new System.Drawing.Point(209, 196);
            this.dateTimePicker_SixStop.Name = "dateTimePicker_SixStop";
            this.dateTimePicker_SixStop.ShowUpDown = true;
            this.dateTimePicker_SixStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_SixStop.TabIndex = 16;
            this.dateTimePicker_SixStop.ValueChanged += new System.EventHandler(this.dateTimePicker_SixStop_ValueChanged);
            // 
            // dateTimePicker_SixStart
            // 
            this.dateTimePicker_SixStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_SixStart.Location = new System.Drawing.Point(101, 195);
            this.dateTimePicker_SixStart.Name = "dateTimePicker_SixStart";
            this.dateTimePicker_SixStart.ShowUpDown = true;
            this.dateTimePicker_SixStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_SixStart.TabIndex = 15;
            this.dateTimePicker_SixStart.ValueChanged += new System.EventHandler(this.dateTimePicker_SixStart_ValueChanged);
            // 
            // label_SixWay
            // 
            this.label_SixWay.AutoEllipsis = true;
            this.label_SixWay.BackColor = System.Drawing.Color.Transparent;
            this.label_SixWay.Location = new System.Drawing.Point(6, 200);
            this.label_SixWay.Name = "label_SixWay";
            this.label_SixWay.Size = new System.Drawing.Size(89, 25);
            this.label_SixWay.TabIndex = 14;
            this.label_SixWay.Tag = "";
            this.label_SixWay.Text = "第六路:";
            this.label_SixWay.Click += new System.EventHandler(this.label_SixWay_Click);
            // 
            // dateTimePicker_SevenStop
            // 
            this.dateTimePicker_SevenStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_SevenStop.Location = new System.Drawing.Point(209, 229);
            this.dateTimePicker_SevenStop.Name = "dateTimePicker_SevenStop";
            this.dateTimePicker_SevenStop.ShowUpDown = true;
            this.dateTimePicker_SevenStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_SevenStop.TabIndex = 19;
            this.dateTimePicker_SevenStop.ValueChanged += new System.EventHandler(this.dateTimePicker_SevenStop_ValueChanged);
            // 
            // dateTimePicker_SevenStart
            // 
            this.dateTimePicker_SevenStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_SevenStart.Location = new System.Drawing.Point(101, 228);
            this.dateTimePicker_SevenStart.Name = "dateTimePicker_SevenStart";
            this.dateTimePicker_SevenStart.ShowUpDown = true;
            this.dateTimePicker_SevenStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_SevenStart.TabIndex = 18;
            this.dateTimePicker_SevenStart.ValueChanged += new System.EventHandler(this.dateTimePicker_SevenStart_ValueChanged);
            // 
            // label_SevenWay
            // 
            this.label_SevenWay.AutoEllipsis = true;
            this.label_SevenWay.BackColor = System.Drawing.Color.Transparent;
            this.label_SevenWay.Location = new System.Drawing.Point(6, 232);
            this.label_SevenWay.Name = "label_SevenWay";
            this.label_SevenWay.Size = new System.Drawing.Size(89, 25);
            this.label_SevenWay.TabIndex = 17;
            this.label_SevenWay.Text = "第七路:";
            this.label_SevenWay.Click += new System.EventHandler(this.label_SevenWay_Click);
            // 
            // dateTimePicker_EightStop
            // 
            this.dateTimePicker_EightStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_EightStop.Location = new System.Drawing.Point(209, 262);
            this.dateTimePicker_EightStop.Name = "dateTimePicker_EightStop";
            this.dateTimePicker_EightStop.ShowUpDown = true;
            this.dateTimePicker_EightStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_EightStop.TabIndex = 22;
            this.dateTimePicker_EightStop.ValueChanged += new System.EventHandler(this.dateTimePicker_EightStop_ValueChanged);
            // 
            // dateTimePicker_EightStart
            // 
            this.dateTimePicker_EightStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_EightStart.Location = new System.Drawing.Point(101, 261);
            this.dateTimePicker_EightStart.Name = "dateTimePicker_EightStart";
            this.dateTimePicker_EightStart.ShowUpDown = true;
            this.dateTimePicker_EightStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_EightStart.TabIndex = 21;
            this.dateTimePicker_EightStart.ValueChanged += new System.EventHandler(this.dateTimePicker_EightStart_ValueChanged);
            // 
            // label_EightWay
            // 
            this.label_EightWay.AutoEllipsis = true;
            this.label_EightWay.BackColor = System.Drawing.Color.Transparent;
            this.label_EightWay.Location = new System.Drawing.Point(6, 265);
            this.label_EightWay.Name = "label_EightWay";
            this.label_EightWay.Size = new System.Drawing.Size(89, 25);
            this.label_EightWay.TabIndex = 20;
            this.label_EightWay.Text = "第八路:";
            this.label_EightWay.Click += new System.EventHandler(this.label_EightWay_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(192)));
            this.crystalButton_Send.ButtonCornorRadius = 3;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(0)));
            this.crystalButton_Send.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(375, 284);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Send.TabIndex = 46;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // label_EightNote
            // 
            this.label_EightNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_EightNote.AutoEllipsis = true;
            this.label_EightNote.BackColor = System.Drawing.Color.Transparent;
            this.label_EightNote.Location = new System.Drawing.Point(320, 262);
            this.label_EightNote.Name = "label_EightNote";
            this.label_EightNote.Size = new System.Drawing.Size(125, 22);
            this.label_EightNote.TabIndex = 117;
            this.label_EightNote.Text = "备注8";
            this.label_EightNote.Click += new System.EventHandler(this.label_EightNote_Click);
            // 
            // label_SevenNote
            // 
            this.label_SevenNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_SevenNote.AutoEllipsis = true;
            this.label_SevenNote.BackColor = System.Drawing.Color.Transparent;
            this.label_SevenNote.Location = new System.Drawing.Point(320, 229);
            this.label_SevenNote.Name = "label_SevenNote";
            this.label_SevenNote.Size = new System.Drawing.Size(125, 22);
            this.label_SevenNote.TabIndex = 116;
            this.label_SevenNote.Text = "备注7";
            this.label_SevenNote.Click += new System.EventHandler(this.label_SevenNote_Click);
            // 
            // label_SixNote
            // 
            this.label_SixNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_SixNote.AutoEllipsis = true;
            this.label_SixNote.BackColor = System.Drawing.Color.Transparent;
            this.label_SixNote.Location = new System.Drawing.Point(320, 195);
            this.label_SixNote.Name = "label_SixNote";
            this.label_SixNote.Size = new System.Drawing.Size(125, 22);
            this.label_SixNote.TabIndex = 115;
            this.label_SixNote.Text = "备注6";
            this.label_SixNote.Click += new System.EventHandler(this.label_SixNote_Click);
            // 
            // label_FiveNote
            // 
            this.label_FiveNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_FiveNote.AutoEllipsis = true;
            this.label_FiveNote.BackColor = System.Drawing.Color.Transparent;
            this.label_FiveNote.Location = new System.Drawing.Point(320, 160);
            this.label_FiveNote.Name = "label_FiveNote";
            this.label_FiveNote.Size = new System.Drawing.Size(125, 22);
            this.label_FiveNote.TabIndex = 114;
            this.label_FiveNote.Text = "备注5";
            this.label_FiveNote.Click += new System.EventHandler(this.label_FiveNote_Click);
            // 
            // label_FourNote
            // 
            this.label_FourNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_FourNote.AutoEllipsis = true;
            this.label_FourNote.BackColor = System.Drawing.Color.Transparent;
            this.label_FourNote.Location = new System.Drawing.Point(320, 128);
            this.label_FourNote.Name = "label_FourNote";
            this.label_FourNote.Size = new System.Drawing.Size(125, 22);
            this.label_FourNote.TabIndex = 113;
            this.label_FourNote.Text = "备注4";
            this.label_FourNote.Click += new System.EventHandler(this.label_FourNote_Click);
            // 
            // label_ThreeNote
            // 
            this.label_ThreeNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_ThreeNote.AutoEllipsis = true;
            this.label_ThreeNote.BackColor = System.Drawing.Color.Transparent;
            this.label_ThreeNote.Location = new System.Drawing.Point(320, 94);
            this.label_ThreeNote.Name = "label_ThreeNote";
            this.label_ThreeNote.Size = new System.Drawing.Size(125, 22);
            this.label_ThreeNote.TabIndex = 112;
            this.label_ThreeNote.Text = "备注3";
            // 
            // label_TwoNote
            // 
            this.label_TwoNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_TwoNote.AutoEllipsis = true;
            this.label_TwoNote.BackColor = System.Drawing.Color.Transparent;
            this.label_TwoNote.Location = new System.Drawing.Point(320, 61);
            this.label_TwoNote.Name = "label_TwoNote";
            this.label_TwoNote.Size = new System.Drawing.Size(125, 22);
            this.label_TwoNote.TabIndex = 111;
            this.label_TwoNote.Text = "备注2";
            // 
            // label_OneNote
            // 
            this.label_OneNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.label_OneNote.AutoEllipsis = true;
            this.label_OneNote.BackColor = System.Drawing.Color.Transparent;
            this.label_OneNote.Location = new System.Drawing.Point(317, 27);
            this.label_OneNote.Name = "label_OneNote";
            this.label_OneNote.Size = new System.Drawing.Size(128, 22);
            this.label_OneNote.TabIndex = 110;
            this.label_OneNote.Text = "备注1";
            // 
            // dateTimePicker_ThreeStart
            // 
            this.dateTimePicker_ThreeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_ThreeStart.Location = new System.Drawing.Point(101, 94);
            this.dateTimePicker_ThreeStart.Name = "dateTimePicker_ThreeStart";
            this.dateTimePicker_ThreeStart.ShowUpDown = true;
            this.dateTimePicker_ThreeStart.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_ThreeStart.TabIndex = 6;
            // 
            // dateTimePicker_ThreeStop
            // 
            this.dateTimePicker_ThreeStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_ThreeStop.Location = new System.Drawing.Point(209, 94);
            this.dateTimePicker_ThreeStop.Name = "dateTimePicker_ThreeStop";
            this.dateTimePicker_ThreeStop.ShowUpDown = true;
            this.dateTimePicker_ThreeStop.Size = new System.Drawing.Size(93, 25);
            this.dateTimePicker_ThreeStop.TabIndex = 7;
            // 
            // label_Start
            // 
            this.label_Start.AutoEllipsis = true;
            this.label_Start.BackColor = System.Drawing.Color.Transparent;
            this.label_Start.Location = new System.Drawing.Point(102, 3);
            this.label_Start.Name = "label_Start";
            this.label_Start.Size = new System.Drawing.Size(73, 25);
            this.label_Start.TabIndex = 47;
            this.label_Start.Text = "启动";
            this.label_Start.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Stop
            // 
            this.label_Stop.AutoEllipsis = true;
            this.label_Stop.BackColor = System.Drawing.Color.Transparent;
            this.label_Stop.Location = new System.Drawing.Point(194, 3);
            this.label_Stop.Name = "label_Stop";
            this.label_Stop.Size = new System.Drawing.Size(73, 25);
            this.label_Stop.TabIndex = 48;
            this.label_Stop.Text = "停止";
            this.label_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_AutoPLC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label_EightNote);
            this.Controls.Add(this.label_SevenNote);
            this.Controls.Add(this.label_SixNote);
            this.Controls.Add(this.label_FiveNote);
            this.Controls.Add(this.label_FourNote);
            this.Controls.Add(this.label_ThreeNote);
            this.Controls.Add(this.label_TwoNote);
            this.Controls.Add(this.label_OneNote);
            this.Controls.Add(this.label_Stop);
            this.Controls.Add(this.label_Start);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.dateTimePicker_EightStop);
            this.Controls.Add(this.dateTimePicker_EightStart);
            this.Controls.Add(this.label_EightWay);
            this.Controls.Add(this.dateTimePicker_SevenStop);
            this.Controls.Add(this.dateTimePicker_SevenStart);
            this.Controls.Add(this.label_SevenWay);
            this.Controls.Add(this.dateTimePicker_SixStop);
            this.Controls.Add(this.dateTimePicker_SixStart);
            this.Controls.Add(this.label_SixWay);
            this.Controls.Add(this.dateTimePicker_FiveStop);
            this.Controls.Add(this.dateTimePicker_FiveStart);
            this.Controls.Add(this.label_FiveWay);
            this.Controls.Add(this.dateTimePicker_FourStop);
            this.Controls.Add(this.dateTimePicker_FourStart);
            this.Controls.Add(this.label_FourWay);
            this.Controls.Add(this.dateTimePicker_ThreeStop);
            this.Controls.Add(this.dateTimePicker_ThreeStart);
            this.Controls.Add(this.label_THreeWay);
            this.Controls.Add(this.dateTimePicker_TwoStop);
            this.Controls.Add(this.dateTimePicker_TwoStart);
            this.Controls.Add(this.dateTimePicker_OneStop);
            this.Controls.Add(this.dateTimePicker_OneStart);
            this.Controls.Add(this.label_TwoWay);
            this.Controls.Add(this.label_OneWay);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_AutoPLC";
            this.Size = new System.Drawing.Size(463, 319);
            this.Load += new System.EventHandler(this.UC_AutoPLC_Load);
            this.ResumeLayout(false);

        }

        #endregion        

        /// <summary>
        /// Platform call into the Windows API, which fills the out structure with the system time
        /// zone settings and returns an int status.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetTimeZoneInformation", CharSet = CharSet.Auto)]
        static extern int GetTimeZoneInformation(out TimeZoneInformation lpTimeZoneInformation);

        private static string NormalInfoBeginStr = ": >>>>";

        private static string SeriousErrorBeginStr = ":@@@@@@@@";

        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";
       
        /// <summary>
        /// Designer-created controls. Each way row pairs a way label at x 6 with a start picker at
        /// x 101, a stop picker at x 209 and a note label at about x 320.
        /// </summary>
        private System.Windows.Forms.Label label_OneWay;
        private System.Windows.Forms.Label label_TwoWay;
        private System.Windows.Forms.DateTimePicker dateTimePicker_OneStart;
        private System.Windows.Forms.DateTimePicker dateTimePicker_OneStop;
        private System.Windows.Forms.DateTimePicker dateTimePicker_TwoStart;
        private System.Windows.Forms.DateTimePicker dateTimePicker_TwoStop;
        private System.Windows.Forms.Label label_THreeWay; 
        private DateTimePicker dateTimePicker_FourStop;
        private DateTimePicker dateTimePicker_FourStart;
        private Label label_FourWay;
        private DateTimePicker dateTimePicker_FiveStop;
        private DateTimePicker dateTimePicker_FiveStart;
        private Label label_FiveWay;
        private DateTimePicker dateTimePicker_SixStop;
        private DateTimePicker dateTimePicker_SixStart;
        private Label label_SixWay;
        private DateTimePicker dateTimePicker_SevenStop;
        private DateTimePicker dateTimePicker_SevenStart;
        private Label label_SevenWay;
        private DateTimePicker dateTimePicker_EightStop;
        private DateTimePicker dateTimePicker_EightStart;
        private Label label_EightWay;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Label label_EightNote;
        private Label label_SevenNote;
        private Label label_SixNote;
        private Label label_FiveNote;
        private Label label_FourNote;
        private Label label_ThreeNote;
        private Label label_TwoNote;
        private Label label_OneNote;
        private DateTimePicker dateTimePicker_ThreeStart;
        private DateTimePicker dateTimePicker_ThreeStop;
        private Label label_Start;
        private Label label_Stop;

        #endregion
    }
}
