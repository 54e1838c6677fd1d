#region 命名空间
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using Nova.Message.Common;
using Nova.Windows.Forms;
#endregion

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Pairs a port name with the card type found on it.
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

        /// <summary>
        /// Identity is the screen name alone: Equals and CompareTo ignore the counts, so two
        /// entries for one screen with different counts are equal and sort together.
        /// </summary>
        private class EmailPointDetectInfo : ICloneable, IComparable, IEquatable<EmailPointDetectInfo>
        {
            public string ScreenName;
            public int AllPointCount;
            public int AllErrPointCount;
            public int AllScanBCount;
            public int ErrScanBCount;

            /// <summary>
            /// Field-by-field copy. All fields are strings or ints, so the copy shares nothing
            /// mutable with the source.
            /// </summary>
            public object Clone()
            {
                return new EmailPointDetectInfo()
                {
                    ScreenName = ScreenName,
                    AllErrPointCount = AllErrPointCount,
                    AllPointCount = AllPointCount,
                    AllScanBCount = AllScanBCount,
                    ErrScanBCount = ErrScanBCount
                };
            }

            public bool Equals(EmailPointDetectInfo other)
            {
                if (other == null)
                {
                    return false;
                }
                if (other.ScreenName == ScreenName)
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
                EmailPointDetectInfo info = obj as EmailPointDetectInfo;
                if (info == null)
                {
                    return false;
                }
                return Equals(info);
            }

            /// <summary>
            /// Orders by screen name with the string's default culture-sensitive comparison.
            /// </summary>
            public int CompareTo(object obj)
            {
                EmailPointDetectInfo info = obj as EmailPointDetectInfo;
                return ScreenName.CompareTo(info.ScreenName);
            }
        }

        private delegate void AsyscOpenMonitorDel(bool isDisplay, string commandText);
        private delegate void ChangeDeviceListDele(Dictionary<string, EquipmentInfo> equipmentTable);
        private delegate void ChangeProcessStatusDele(string strMsg);
        private delegate void ChangeSoftwareModeDele(bool isNoHardware);
        private delegate void ChangeSystemDisplayDele();
        private delegate void CloseProcessFormDele();
        private delegate void ReadSoftwareInfoCompeleteDele(object sender, CommonInfoCompeleteArgs args);
        private delegate bool RegisterToServerDele(SystemType sysType);
        private delegate DialogResult ShowCustomMessageBoxDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void StartPowerForm(bool enable);
        private delegate void UpdateAsynControlDele(bool enable);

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

        #region 变量定义
        #region static的变量
        /// <summary>
        /// Created signaled, so the first WaitOne passes at once and the event then resets.
        /// </summary>
        private static AutoResetEvent autoResetEvent = new AutoResetEvent(true);
         private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + @"\Lang\";
        public static bool IsPingBossReloadShow = false;
        /// <summary>
        /// These values are Win32 GetSystemMetrics indices. The SWP_ values below are SetWindowPos
        /// bit flags that combine with OR.
        /// </summary>
        public static int SM_CYCAPTION = 4;
        public static int SM_CYSMCAPTION = 51;
        public static int SM_CXFIXEDFRAME = 7;
        public static int SM_CYFIXEDFRAME = 8;
        public static int SM_CXFRAME = 32;
        public static int SM_CYFRAME = 33;
        public static int SM_CXEDGE = 45;
        public static int SM_CYEDGE = 46;
        public static uint SWP_NOACTIVATE = 16u;
        public static uint SWP_NOSIZE = 1u;
        public static uint SWP_NOMOVE = 2u;
        public static uint SWP_SHOWWINDOW = 64u;
        public static uint SWP_HIDEWINDOW = 128u;
        public static uint SWP_NOZORDER = 4u;
#if FORMMAIN_COPY // repeats FormMain.Load.cs's field (with its initial list)
        private static List<OEDiscriptionItem> _oeDiscriptionItemList = null;
#endif
        private static readonly object _imagequalityObj = new object();
        public static int GammaBrightMinValueFor2053 = 13;
        public static byte GammaBrightMinValuePercentFor2053 = 5;
        #endregion

        /// <summary>
        /// Runs on a background task for the life of the process. The first clear is immediate,
        /// then one every 6 h (6*60*60*1000 = 21,600,000 ms). Any exception ends the loop for good
        /// after one log line.
        /// </summary>
        private void ClearLogTimer(int maxRemainDay = 5)
        {
            Task.Factory.StartNew(() =>
          {
              try
              {
                  while (true)
                  {
                      LogHelper.ClearHistoryLog(maxRemainDay);
                      Thread.Sleep(6 * 60 * 60 * 1000);
                  }
              }
              catch (Exception ex)
              {
                  SystemLogCtrl.Error("Error:" + ex.Message);
              }
          });
        }

        /// <summary>
        /// 开启光斑亮度校正
        /// </summary>
        private void StartLightspotCorrection()
        {
            List<ILEDDisplayInfo> screenList = LEDDisplayInfoList;
            if (screenList != null && screenList.Count > 0)
            {
                // Every screen is looked up under _selectedPortName, not under a port of its own.
                for (int i = 0; i < screenList.Count; i++)
                {
                    this.ReadScreenLum(i);
                }
            }
        }
        /// <summary>
        /// 关闭光斑亮度校正，将屏体级数设置为开启矫正前
        /// </summary>
        private void CloseLightspotCorrection()
        {
            List<ILEDDisplayInfo> screenList = LEDDisplayInfoList;
            if (screenList != null && screenList.Count > 0)
            {
                for (int i = 0; i < screenList.Count; i++)
                {
                    // A screen whose read failed or never replied has no entry and keeps its
                    // current brightness.
                    if (lastscreenLum.ContainsKey(i))
                    {
                        int lum = lastscreenLum[i];
                        if (lum != -1)//无法获取屏体亮度的话，返回值位-1，此时不设置亮度
                        {
                            // The value restored is the rounded percent, not the raw byte. Raw 127
                            // reads as 50% and is written back as 128.
                            this.SetScreenLum(i, lum);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 读取屏体亮度
        /// </summary>
        private void ReadScreenLum(int selectedScreen)
        {
            // Exceptions are logged, including a missing _selectedPortName key and First()
            // finding no usable sender. Errors inside the async read callback are not caught here.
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
                List<ScannerAddr> scanners = GetScreenAllPort(_selectedPortName, _allCommPortLedDisplayDic[_selectedPortName],
                                                 selectedScreen, _senderRedundancyDic, true);
                ReadBrightness(scanners, selectedScreen);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Error:" + ex.Message);
            }
        }
        private void ReadBrightness(List<ScannerAddr> scanners, int selectedScreen)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (scanners != null && scanners.Count > 0)
            {
                // Only one port is read and its value stands for the whole screen. First() throws
                // if every address has SenderIndex 255.
                ScannerAddr addr = scanners.First(a => a.SenderIndex != 255);
                List<ScannerAddr> addrs = new List<ScannerAddr>();
                addrs.Add(addr);
                // Reads one byte, the global brightness register.
                ReadDataStruct readDataStruct = new ReadDataStruct(AddressMapping.GlobalBrightnessAddr, 1,
                                                                   "ReadGlobalBrightness", 1000);
                ScannerReader.ReadAllScannerData(_proxy, addrs, readDataStruct).Then(res =>
               {
                   if (res != null && res.Count > 0)
                   {
                       int brightPercent = -1;
                       PackageRequestReadData pkg = res[0];
                       if (VerifyPackageResult(pkg))
                       {
                           // Raw 0–255 to percent: 128 → 50.2 → 50, 255 → 100. Failed packages
                           // leave -1, and -1 is never stored, so an earlier reading stays.
                           brightPercent = (int)Math.Round(pkg.Data[0] * 100.0f / 255);
                       }

                       if (brightPercent != -1 && lastscreenLum != null)
                       {
                           if (lastscreenLum.ContainsKey(selectedScreen))
                           {
                               lastscreenLum[selectedScreen] = brightPercent;
                           }
                           else
                           {
                               lastscreenLum.Add(selectedScreen, brightPercent);
                           }
                       }
                   }
               });
            }
        }
        /// <summary>
        /// 屏体亮度写入
        /// </summary>
        /// <param name="selectedScreen"></param>
        /// <param name="lum">百分比级数</param>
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
                // isRead = false uses the scan-board broadcast address, so every scanner behind
                // each port takes the value.
                List<ScannerAddr> scanners = GetScreenAllPort(_selectedPortName, _allCommPortLedDisplayDic[_selectedPortName],
                                                             selectedScreen, _senderRedundancyDic, false);
                this.SendBrightness(scanners, lum);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Error:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取屏所有端口地址
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <param name="lEDDisplayInfoList"></param>
        /// <param name="selectedScreen"></param>
        /// <returns></returns>
        private List<ScannerAddr> GetScreenAllPort(string selectedPortName, List<ILEDDisplayInfo> lEDDisplayInfoList, int selectedScreen, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, bool isRead)
        {
            // Returns null for an empty display list or missing port info. selectedScreen must be
            // a valid index into lEDDisplayInfoList.
            if (lEDDisplayInfoList == null || lEDDisplayInfoList.Count == 0)
            {
                return null;
            }
            List<ScreenPortAddrInfo> ledScreenPortAddrInfoList;
            lEDDisplayInfoList[selectedScreen].GetScreenPortAddrInfo(out ledScreenPortAddrInfoList);
            if (ledScreenPortAddrInfoList == null)
            {
                return null;
            }
            List<ScannerAddr> scanners = new List<ScannerAddr>();
            if (isRead)
            {
                ledScreenPortAddrInfoList.ForEach(masterPort =>
                {
                    scanners.Add(new ScannerAddr(selectedPortName, masterPort.SenderIndex, masterPort.PortIndex, 0));
                });

                if (senderRedundancyDic != null && senderRedundancyDic.Count != 0
                        && senderRedundancyDic.ContainsKey(selectedPortName)
                        && senderRedundancyDic[selectedPortName] != null
                        && senderRedundancyDic[selectedPortName].Count != 0)
                {
                    // Slave ports from sender redundancy are added only when their master port is
                    // already in the list. Writes then reach both halves of a redundant pair.
                    senderRedundancyDic[selectedPortName].FindAll(w =>
                          scanners.FindIndex(w1 => (w1.SenderIndex == w.MasterSenderIndex && w1.PortIndex == w.MasterPortIndex)) >= 0)
                              .ForEach(slavePort =>
                              {
                                  scanners.Add(new ScannerAddr(selectedPortName, slavePort.SlaveSenderIndex, slavePort.SlavePortIndex, 0));
                              });
                }
            }
            else
            {
                ledScreenPortAddrInfoList.ForEach(masterPort =>
                {
                    scanners.Add(new ScannerAddr(selectedPortName, masterPort.SenderIndex, masterPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS));
                });

                if (senderRedundancyDic != null && senderRedundancyDic.Count != 0
                        && senderRedundancyDic.ContainsKey(selectedPortName)
                        && senderRedundancyDic[selectedPortName] != null
                        && senderRedundancyDic[selectedPortName].Count != 0)
                {
                    senderRedundancyDic[selectedPortName].FindAll(w =>
                          scanners.FindIndex(w1 => (w1.SenderIndex == w.MasterSenderIndex && w1.PortIndex == w.MasterPortIndex)) >= 0)
                              .ForEach(slavePort =>
                              {
                                  scanners.Add(new ScannerAddr(selectedPortName, slavePort.SlaveSenderIndex, slavePort.SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS));
                              });
                }
            }

            return scanners;
        }

        /// <summary>
        /// Blocks the caller for up to 20 s. Returns null on bad input, on timeout, or when no
        /// alive scanner is reported. A reply that arrives after the timeout is not returned.
        /// </summary>
        private static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            var locker = new AutoResetEvent(false);
            var pollAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Info(string.Format("param is null,_selectedPortName：{0}", selectedPortName));
                locker.Dispose();
                return null;
            }
            pollAccessor.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
              {
                  linkInfo = ren;
                  locker.Set();
              });
            if (locker.WaitOne(20000, false) == false)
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
        /// 发送亮度
        /// </summary>
        /// <param name="scanners"></param>
        /// <param name="brightValuePercent"></param>
        private void SendBrightness(List<ScannerAddr> scanners, int brightValuePercent)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            //发送实际写的参数,需要换算成具体硬件的亮度值
            var writeDataStruct = new WriteDataStruct(AddressMapping.GlobalBrightnessAddr, new[] { (byte)Math.Round(brightValuePercent / 100f * 255f) },
                "", 1000);

            ScannerSender.SendAllScannerData(_proxy, scanners, writeDataStruct)
                .Then(res =>
                {
                    // The save flag is raised only when every scanner reports success.
                    if (VertifyResIsOk(res) && _saveDataToHWInfo != null)
                    {
                        _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
                    }
                });
        }
        private bool VerifyPackageResult(PackageBase package)
        {
            if (package == null)
            {
                return false;
            }
            // A package counts as good only when it was sent, acknowledged, and carries ack code
            // 0.
            if (package.PackResult == PackageResults.ok && package.CommResult == CommResults.Ack
                && package.AckCode == 0)
            {
                return true;
            }

            return false;
        }
        private bool VertifyResIsOk(List<bool> res)
        {
            // An empty or null result counts as failure, not as vacuous success.
            if (res == null || res.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < res.Count; i++)
            {
                if (!res[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the cross product in scanner-major order. 2 scanners × 3 structs gives 6 entries:
        /// s0w0, s0w1, s0w2, s1w0…
        /// </summary>
        private List<SpecifySendScannerData> GetspecifySendScannerDatas(List<ScannerAddr> scanners, List<WriteDataStruct> writeDataStructs)
        {
            if (scanners == null || scanners.Count == 0 || writeDataStructs == null || writeDataStructs.Count == 0)
            {
                return null;
            }
            List<SpecifySendScannerData> ScanDataStruct = new List<SpecifySendScannerData>();
            for (int i = 0; i < scanners.Count; i++)
            {
                for (int j = 0; j < writeDataStructs.Count; j++)
                {
                    ScanDataStruct.Add(new SpecifySendScannerData(scanners[i], writeDataStructs[j]));
                }
            }
            return ScanDataStruct;
        }

        /// <summary>
        /// Hardware calls need a proxy that already knows at least one device. Otherwise every read
        /// or write above is skipped silently.
        /// </summary>
        private bool DetectSeverWhenSetInfo()
        {
            if (_proxy == null)
            {
                return false;
            }
            if (_proxy.EquipmentTable.Count <= 0)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
