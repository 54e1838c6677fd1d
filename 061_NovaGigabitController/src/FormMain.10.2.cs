/*
 * Saves and restores each LED screen's global brightness around light-spot correction, and adds
 * some helpers to the main form. StartLightspotCorrection reads one scan board per screen and
 * caches the result as a percentage in lastscreenLum, keyed by screen index.
 * CloseLightspotCorrection writes those cached values back through the broadcast address to every
 * master port and every redundant slave port of the screen. Reads and writes finish asynchronously
 * in Then callbacks, so a screen's value is only restored if its read has already completed. The
 * file also starts a periodic log-cleanup task, tests the server connection, and declares nested
 * helper types, delegates and Windows API constants.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DistributeLoadProgram;
using Nova.Communication.EthCom;
using Nova.Communication.UsbCom;
using Nova.Communication.Common;
using Nova.Drawing.FontAdjuster;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Equipment.Protocol.TGProtocol.PackageAnalyze.CodeDefine;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.FuncCardPG;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.FuncCardPG.DebugSetting;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.FuncCardPG.DeviceMonitoring;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.FuncCardPG.ScanDataPreProcess;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.ScanBoardPG;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.ScanBoardPG.BrightnessAdjustment;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.ScanBoardPG.LedDisplayTest;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.BasicConfig;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.BasicInfo;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.BasicRunData;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.HighspeedHardwareCongfig;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.HWConfig;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.ImageProcess;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SenderCardPG.Upgrade;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SyncCardPG;
using Nova.Equipment.Protocol.TGProtocol.PackageGenerator.SyncCardPG.SyncCardCorrection;
using Nova.IO.Port;
using SyveTra;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ProtocolFile;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Net.Mail.MailSender;
using Nova.Xml.XmlFile;
using Helpers;
using CfgFile = SyveTra.GigabitSystem.SystemConfig.CfgFile;
using DHCPServer = SyveTra.GigabitSystem.DHCPServer.DHCPServer;
using EdidType = SyveTra.GigabitSystem.SystemConfig.EdidType;
using FuncCardInfoForm = SyveTra.GigabitSystem.FuncCardInfoForm2;
using LanguageManager = SyveTra.LanguageManager;
using LEDConfigInfo = SyveTra.GigabitSystem.LEDConfigAccessor.LEDConfigInfo;
using LogicPosition = SyveTra.GigabitSystem.SystemConfig.LogicPosition;
using MyProgressForm = SyveTra.GigabitSystem.Common.MyProgressForm;
using MyWaitForm = SyveTra.GigabitSystem.Common.MyWaitForm;
using PingbosserProcess = SyveTra.GigabitSystem.Files.PingbosserProcess;
using ProcessInfoForm2 = SyveTra.GigabitSystem.ProcessInfoForm2;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.LEDScreenConfig;
using SyveTra.GigabitSystem.SystemConfig.LedSelection;
using SyveTra.GigabitSystem.SupperDisplayConstruct;
using SyveTra.GigabitSystem.CombineDisplayFileWatcher;
using SyveTra.GigabitSystem.DisplayAdjustment;
using SyveTra.GigabitSystem.ScreenControl;
using SyveTra.GigabitSystem.PicturePrestore;
using SyveTra.GigabitSystem.ConfigDisplay;
using SyveTra.GigabitSystem.SerialPortMatch;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using Nova.Diagnostics.ExceptionHandle;
using SyveTra.GigabitSystem.EDIDGenerator;
using SyveTra.GigabitSystem.MonitorErrDisplay;
using SyveTra.GigabitSystem.AsyncDeviceSetting;
using Nova.Monitoring.Common.Business;
using Nova.FuncCard.Management;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Control.Imagequality;
using SyveTra.GigabitSystem.ControllerHardwareInfo;
using SyveTra.GigabitSystem.DisplayPointDetect;
using SyveTra.GigabitSystem.Imagequality;
using SyveTra.GigabitSystem.ProfessorCfg;
using SyveTra.GigabitSystem.Monitoring.Common;
using SyveTra.GigabitSystem.Views;
using SyveTra.GigabitSystem.PingbossReload;
using SyveTra.GigabitSystem.UI.ScanBdRelay;
using SyveTra.GigabitSystem.UI.Sender660Setting;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.BoxDehumidification;
using SyveTra.GigabitSystem.UI.TemperatureMonitor;
using SyveTra.GigabitSystem.UI.MultiBatchControls;

using Nova.GigabitController.ProgramInnerData;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using SyveTra.GigabitSystem.Control.FlashRunInfoDisplay;
using SyveTra.GigabitSystem.UI.ScreenEffectAdjust;
using SyveTra.GigabitSystem.DebugLog;
using LightspotCorrectionTool;
using SyveTra.GigabitSystem.BlackScreenSleep;
using Nova.Control.ExternalProgram;
using SyveTra.GigabitSystem.LoadProgramsControl;
using SyveTra.GigabitSystem.AsyncDeviceLogin;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;
using NcpManager;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region

        /// <summary>
        /// Starts a background task that clears history logs older than maxRemainDay days, then
        /// sleeps six hours (6 * 3600 * 1000 = 21,600,000 ms) and repeats. The loop has no exit
        /// condition. An exception is logged once and ends cleanup for the rest of the run.
        /// </summary>
        private void ClearLogTimer(int maxRemainDay = 5)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    while (true)
                    {
                        SystemConfig.LogHelper.ClearHistoryLog(maxRemainDay);
                        Thread.Sleep(6 * 3600 * 1000);
                    }
                }
                catch(Exception ex)
                {
                    SystemLogCtrl.Error("Error:" + ex.Message);
                }
            });
        }
        #endregion

        #region
        /// <summary>
        /// Fills the brightness cache for each screen index in LEDDisplayInfoList. Each read
        /// completes in a callback, so entries may still be arriving after this method returns.
        /// </summary>
        private void StartLightspotCorrection()
        {
            List<ILEDDisplayInfo> list = LEDDisplayInfoList;

            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    ReadScreenLum(i);
                }
            }
        }

        /// <summary>
        /// Writes each cached brightness back to its screen. Indexes with no cache entry keep
        /// whatever brightness they currently have.
        /// </summary>
        private void CloseLightspotCorrection()
        {
            List<ILEDDisplayInfo> list = LEDDisplayInfoList;

            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (lastscreenLum.ContainsKey(i))
                    {
                        int res = lastscreenLum[i];
                        // -1 is the "no reading" value used in ReadBrightness, so it is never sent
                        // to the hardware.
                        if (res != -1)
                        {
                            SetScreenLum(i, res);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取屏幕亮度
        /// </summary>
        /// <param name="selectedScreen"></param>
        private void ReadScreenLum(int selectedScreen)
        {
            try
            {
                // Returns without reading unless the proxy is connected and a standard module
                // property is loaded. Any exception while building addresses or reading is logged
                // and swallowed, which leaves the cached value for this screen unchanged.
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (_scanBoardProp == null || _scanBoardProp.StandardLedModuleProp == null)
                {
                    return;
                }
                // The default isRead mode gives addresses that target one polled live scan board,
                // not the broadcast address, so a single reply can be read back.
                List<ScannerAddr> scanners = GetScreenAllPort(_selectedPortName, LEDDisplayInfoList, selectedScreen, _senderRedundancyDic);
                ReadBrightness(scanners, selectedScreen);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("ReadScreenLum Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// 读取亮度
        /// </summary>
        /// <param name="scanners"></param>
        private void ReadBrightness(List<ScannerAddr> scanners, int selectedScreen)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (scanners != null && scanners.Count > 0)
            {
                // Only one address is queried: the first whose SenderIndex is not 255. The request
                // asks for one byte at the global brightness address.
                ScannerAddr scanner = scanners.First(a => a.SenderIndex != 255);
                List<ScannerAddr> scannersNew = new List<ScannerAddr>();
                scannersNew.Add(scanner);
                ReadDataStruct datastruct = new ReadDataStruct(AddressMapping.GlobalBrightnessAddr, 1, "ReadGlobalBrightness");
                ScannerReader.ReadAllScannerData(_proxy, scannersNew, datastruct).Then(res =>
                {
                    if (res != null && res.Count > 0)
                    {
                        int Lum = -1;
                        PackageRequestReadData package = res[0];
                        if (VerifyPackageResult(package))
                        {
                            // Converts the raw byte (0-255) to a percentage. For example, 128 *
                            // 100 / 255f = 50.2, which rounds to 50, and 255 gives 100.
                            Lum = (int)Math.Round(package.Data[0] * 100 / 255f);
                        }
                        // Only a verified reply changes the cache. A failed reply leaves any
                        // earlier value for this screen in place.
                        if (Lum != -1 && lastscreenLum != null)
                        {
                            // Overwrites an existing entry or adds a new one, so repeated
                            // corrections keep the latest reading.
                            if (lastscreenLum.ContainsKey(selectedScreen))
                            {
                                lastscreenLum[selectedScreen] = Lum;
                            }
                            else
                            {
                                lastscreenLum.Add(selectedScreen, Lum);
                            }
                        }
                    }
                });
            }

        }

        /// <summary>
        /// 调节当前屏亮度
        /// </summary>
        /// <param name="selectedScreen"></param>
        /// <param name="lum"></param>
        private void SetScreenLum(int selectedScreen, int lum)
        {
            try
            {
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (_scanBoardProp == null || _scanBoardProp.StandardLedModuleProp == null)
                {
                    return;
                }
                // Passing false builds every address with the scan-board broadcast address. The
                // write then reaches all boards on each master and redundant port, not just one
                // polled board.
                List<ScannerAddr> scanners = GetScreenAllPort(_selectedPortName, LEDDisplayInfoList, selectedScreen, _senderRedundancyDic, false);

                SendBrightness(scanners, lum);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("SetScreenLum Error:" + ex.ToString());
            }
        }
        /// <summary>
        ///  获取屏幕所用到的所有扫描通道
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="lEDDisplayInfoList"></param>
        /// <param name="selectedScreen"></param>
        /// <param name="senderRedundancyDic"></param>
        /// <returns></returns>
        private List<ScannerAddr> GetScreenAllPort(string selectedPortName,
            List<ILEDDisplayInfo> lEDDisplayInfoList, int selectedScreen,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, bool isRead = true)
        {
            // Returns null when there are no displays. The caller passes that null on, and
            // SendBrightness or ReadBrightness then send nothing.
            if (lEDDisplayInfoList == null || lEDDisplayInfoList.Count == 0)//1.没有信息
            {
                return null;
            }
            ILEDDisplayInfo ledDisplayInfo = LEDDisplayInfoList[selectedScreen];
            List<ScreenPortAddrInfo> scanerLst;//具体端口号信息
            // The screen's master ports come back through the out parameter. A null list means
            // this screen has no ports to address.
            ledDisplayInfo.GetScreenPortAddrInfo(out scanerLst);
            if (scanerLst == null)
            {
                return null;
            }
            List<ScannerAddr> scanners = new List<ScannerAddr>();

            // Read mode polls once for a live scan board and reuses its address on every master
            // port.
            if (isRead)
            {
                //轮询找出一个活扫描板
                PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(_proxy, selectedPortName, ledDisplayInfo);
                // 取出主帧接口
                scanerLst.ForEach(masterPort => scanners.Add(new ScannerAddr(selectedPortName, masterPort.SenderIndex, masterPort.PortIndex, linkInfo.Scanner)));

                #region 冗余通道
                // Adds the redundant ports. A slave entry is added when its master sender/port
                // pair matches one of the master addresses just added. For example, a redundancy
                // entry with master (sender 0, port 1) and slave (sender 1, port 1) adds an
                // address for sender 1, port 1. The match is made before any slave is appended, so
                // only master entries are compared.
                if (senderRedundancyDic != null && senderRedundancyDic.Count > 0 && senderRedundancyDic.ContainsKey(selectedPortName) && senderRedundancyDic[selectedPortName] != null && senderRedundancyDic[selectedPortName].Count > 0)
                {
                    var senderPortRedundancyList = senderRedundancyDic[selectedPortName].FindAll(w => scanners.FindIndex(w1 => w1.SenderIndex == w.MasterSenderIndex && w1.PortIndex == w.MasterPortIndex) >= 0);
                    senderPortRedundancyList.ForEach(slavePort => scanners.Add(new ScannerAddr(selectedPortName, slavePort.SlaveSenderIndex, slavePort.SlavePortIndex, linkInfo.Scanner)));
                }
                #endregion
            }
            else
            {
                scanerLst.ForEach(masterPort => scanners.Add(new ScannerAddr(selectedPortName, masterPort.SenderIndex, masterPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS)));
                #region 冗余通道
                // Same redundancy matching as the read branch, but the slave addresses also use
                // the broadcast scan-board address.
                if (senderRedundancyDic != null && senderRedundancyDic.Count > 0 && senderRedundancyDic.ContainsKey(selectedPortName) && senderRedundancyDic[selectedPortName] != null && senderRedundancyDic[selectedPortName].Count > 0)
                {
                    var senderPortRedundancyList = senderRedundancyDic[selectedPortName].FindAll(w => scanners.FindIndex(w1 => w1.SenderIndex == w.MasterSenderIndex && w1.PortIndex == w.MasterPortIndex) >= 0);
                    senderPortRedundancyList.ForEach(slavePort => scanners.Add(new ScannerAddr(selectedPortName, slavePort.SlaveSenderIndex, slavePort.SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS)));
                }
                #endregion
            }
            return scanners;
        }
        /// <summary>
        /// 轮询一个活扫描板
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <returns></returns>
        private static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Turns the asynchronous polling call into a blocking one: the caller waits until the
            // callback signals the event or 20 seconds pass. It returns null for an empty port
            // name or a null display. After a timeout it returns whatever linkInfo holds, which is
            // still null if the callback has not run.
            AutoResetEvent locker = new AutoResetEvent(false);
            PollingScannerRegisterAccessor hwAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Info(string.Format("param is null,_selectedPortName：{0}", selectedPortName));
                locker.Dispose();
                return null;
            }
            hwAccessor.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                linkInfo = ren;
                locker.Set();
            });
            if (!locker.WaitOne(20000))
            {
                SystemLogCtrl.Info("locker.WaitOne == false");
            }
            else
            {
                locker.Dispose();
            }

            return linkInfo;
        }
        /// <summary>
        /// 发送指定端口的亮度
        /// </summary>
        /// <param name="scanners"></param>
        /// <param name="brightValuePercent"></param>
        private void SendBrightness(List<ScannerAddr> scanners, int brightValuePercent)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return; 
            }
            // Converts the percentage to a byte. For 50: 50 / 100f * 255f = 127.5, and Math.Round
            // rounds the midpoint to the even value 128. Reading 128 back gives 50, so restored
            // values round-trip. 100 gives 255.
            WriteDataStruct datastruct = new WriteDataStruct(AddressMapping.GlobalBrightnessAddr, new byte[] { (byte)Math.Round(brightValuePercent / 100f * 255f) });
            ScannerSender.SendAllScannerData(_proxy, scanners, datastruct).Then(res =>
            {
                // The flag that marks brightness adjustment for saving is set only when every port
                // reports a successful write.
                if (VertifyResIsOk(res) && _saveDataToHWInfo != null)
                {
                    _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
                }
            });
        }

        /// <summary>
        /// 验证返回的数据是否成功
        /// </summary>
        /// <param name="package">数据包</param>
        /// <returns>返回读取到的值</returns>
        private bool VerifyPackageResult(PackageBase package)
        {
            if (package == null)
            {
                return false;

            }
            // A package counts as successful only when the package result, the communication
            // result and the acknowledgment code all report success. Any one failing gives false.
            if (package.PackResult == PackageResults.Successful
                 && package.CommResult == CommResults.Successful
                 && package.AckCode == (byte)AcknowledgmentCode.Acknowledge)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for a null or empty result list. Otherwise a single false entry fails the
        /// whole batch, and true means every channel succeeded.
        /// </summary>
        private bool VertifyResIsOk(List<bool> res)
        {
            if (res == null || res.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < res.Count; i++)
            {//如果其中有一个通道写入失败则其他通道不写入
                if (!res[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取调节的数据信息
        /// </summary>
        /// <param name="scanners"></param>
        /// <param name="writeDataStructs"></param>
        /// <returns></returns>
        private List<SpecifySendScannerData> GetspecifySendScannerDatas(List<ScannerAddr> scanners,
            List<WriteDataStruct> writeDataStructs)
        {
            // Builds the cross product of addresses and write structures, ordered by address and
            // then by structure. For example, 2 addresses and 3 structures give 6 entries. It
            // returns null if either list is null or empty.
            if (scanners == null || scanners.Count == 0 || writeDataStructs == null || writeDataStructs.Count == 0)
            {
                return null;
            }
            List<SpecifySendScannerData> specifySendScannerDatas = new List<SpecifySendScannerData>();
            for (int i = 0; i < scanners.Count; i++)
            {
                for (int k = 0; k < writeDataStructs.Count; k++)
                {
                    specifySendScannerDatas.Add(new SpecifySendScannerData(scanners[i], writeDataStructs[k]));
                }

            }
            return specifySendScannerDatas;
        }

        #endregion

        /// <summary>
        /// 终端是否正确连接到服务器
        /// </summary>
        /// <returns>能正确连接返回true 否则返回false</returns>
        private bool DetectSeverWhenSetInfo()
        {
            // "Connected" means a proxy exists and its equipment table holds at least one device.
            // Every brightness read and write checks this before touching hardware.
            if(_proxy == null)
            {
                return false;
            }
            if (_proxy.EquipmentTable.Count > 0)
            {
                return true;
            }
            return false;
        }
        private void lm()
        {
            initalizeProxy();
        }


        /// <summary>
        /// Pairs a serial port name with the card type read from it.
        /// </summary>
        private class ReadSysCOMInfo
        {
            public string PortName;
            public NSCardType HWCardType;
            public ReadSysCOMInfo(string portName, NSCardType hwCardType)
            {
                PortName = portName;
                HWCardType = hwCardType;
            }
        }

        #region 内部类

        private enum CurDisplayModule
        {
            None,
            ScreenConfig,
            Brightness,
            LibraryManager,
            Correction,
            DisplayCtrl,
            Monitor,
            FuncCard,
            GlobalSetting,
            CombineManager,
            PointDetect,
            PicturePrestore,
            ColorRestroe,
            ProfessorSetting,
            MultiBatchControl,
            ScreenEffectAdjust,
            ModelId,
            ErrorBitTest,
            QuickScreenConfig,
            Imagequality,
            PingBossReload,
            PingBossConfig,
            OnlineCheckCfg,
            PingBossPrivatization,
            BoxDehumid,
            BlackScreenSleep
        }
        #region Message Dele
        private delegate void ChangeSystemDisplayDele();
        private delegate void UpdateAsynControlDele(bool enable);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void CloseProcessFormDele();
        private delegate void ChangeProcessStatusDele(string strMsg);
        private delegate bool RegisterToServerDele(Nova.Lct.Framework.Common.SystemType sysType);
        private delegate void ChangeSoftwareModeDele(bool isNoHardware);
        private delegate void ChangeDeviceListDele(Dictionary<string, EquipmentInfo> equipmentTable);
        private delegate void ReadSoftwareInfoCompeleteDele(object sender, CommonInfoCompeleteArgs args);
        private delegate System.Windows.Forms.DialogResult ShowCustomMessageBoxDele(System.Windows.Forms.Form parent, string sMsg, string sTitle,
    System.Windows.Forms.MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType);


        /// <summary>
        /// Equality uses only ScreenName, so two entries for the same screen with different counts
        /// are equal. Clone copies all five fields. CompareTo orders entries by a culture-sensitive
        /// comparison of ScreenName.
        /// </summary>
        private class EmailPointDetectInfo : ICloneable, IComparable, IEquatable<EmailPointDetectInfo>
        {
            public string ScreenName;
            public int AllPointCount;
            public int AllErrPointCount;
            public int AllScanBCount;
            public int ErrScanBCount;

            public object Clone()
            {
                EmailPointDetectInfo newobj = new EmailPointDetectInfo()
                {
                    ScreenName = this.ScreenName,
                    AllErrPointCount = this.AllErrPointCount,
                    AllPointCount = this.AllPointCount,
                    AllScanBCount = this.AllScanBCount,
                    ErrScanBCount = this.ErrScanBCount
                };

                return newobj;
            }

            public bool Equals(EmailPointDetectInfo other)
            {
                if (other == null)
                {
                    return false;
                }

                if (other.ScreenName == this.ScreenName)
                {
                    return true;
                }
                return false;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                EmailPointDetectInfo other = obj as EmailPointDetectInfo;
                if (other == null)
                {
                    return false;
                }
                else
                {
                    return Equals(other);
                }
            }

            public int CompareTo(object obj)
            {
                EmailPointDetectInfo other = obj as EmailPointDetectInfo;
                return this.ScreenName.CompareTo(other.ScreenName);
            }
        }
        #endregion

        delegate void AsyscOpenMonitorDel(bool isDisplay, string commandText);

        #endregion


        public static bool  IsPingBossReloadShow = false;
        #region Windows API常量
        /// <summary>
        /// The SM_ values are index arguments for GetSystemMetrics. The SWP_ values below are
        /// SetWindowPos flags, combined with bitwise OR.
        /// </summary>
        public static int SM_CYCAPTION = 4;//标题栏(caption bar)的高度
        public static int SM_CYSMCAPTION = 51;//小标题栏(toolbar caption bar)的高度
        public static int SM_CXFIXEDFRAME = 7;// 固定框(ThinFrame) 的宽度
        public static int SM_CYFIXEDFRAME = 8;// 固定框(ThinFrame) 的高度
        public static int SM_CXFRAME = 32;//窗口的可改变大小的边框(thickFrame) 的宽度
        public static int SM_CYFRAME = 33;// 窗口的可改变大小的边框(thickFrame) 的高度
        public static int SM_CXEDGE = 45; //窗口化而不是立体边框(3-D border)的间隔
        public static int SM_CYEDGE = 46; //窗口化而不是立体边框(3-D border)的垂直间隔

        public static uint SWP_NOACTIVATE = 0x0010;/*不激活窗口*/
        public static uint SWP_NOSIZE = 0x0001;/*忽略 xsize和ysize参数*/
        public static uint SWP_NOMOVE = 0x0002;/*忽略 x和 y参数(使窗口保持当前位置.*/
        public static uint SWP_SHOWWINDOW = 0x0040;/*显示窗口*/
        public static uint SWP_HIDEWINDOW = 0x0080;/*隐藏窗口*/
        public static uint SWP_NOZORDER = 0x0004;/*忽略 hwndlnsertAfter参数*/

        /// <summary>
        /// Folder for language files, built from the application's base directory.
        /// </summary>
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
        #endregion

        #region

        /// <summary>
        /// Created signaled, so the first WaitOne passes at once, and each later wait needs a Set.
        /// </summary>
        private static AutoResetEvent autoResetEvent = new AutoResetEvent(true);

        #endregion

        private static List<OEDiscriptionItem> _oeDiscriptionItemList = null;


        private static readonly object _imagequalityObj = new object();


        public static int GammaBrightMinValueFor2053 = 13;
        public static Byte GammaBrightMinValuePercentFor2053 = 5;

    }
}
