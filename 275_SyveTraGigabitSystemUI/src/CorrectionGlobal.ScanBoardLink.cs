using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;

using LCT.DataManager;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using System.Windows.Forms;
using ScanBoardConfig;
using Nova.Drawing;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI
{
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 获取接收卡地址
        /// </summary>
        /// <param name="scanBoard">上次选中的接收卡</param>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName">当前通讯口</param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CommonSend.cs holds fuller
        public static SyveTra.GigabitSystem.Common.ScanBoardPosition GetScanBoardPositionAlive(ScanBoardPosition scanBoard, ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Sender -1/0xff triggers a full lookup. Port -1/0xff triggers a port lookup and
            // resets the card to 0. Card -1/0xffff resets just the card to 0. Only the first unset
            // level is handled.
            if (scanBoard.SenderIndex == -1 || scanBoard.SenderIndex == 0xff)
            {
               return GetScanBoardLinkNew(serverProxy, selectedPortName, ledDisplay);
            }
            else if (scanBoard.PortIndex == -1 || scanBoard.PortIndex == 0xff)
            {
                // GetSenderLink gives 0 on timeout and -1 when the sender reports no linked port.
                // Neither value is checked here.
                scanBoard.PortIndex = GetSenderLink(serverProxy, selectedPortName, scanBoard.SenderIndex);
                scanBoard.ScanBdIndex = 0;
            }
            else if (scanBoard.ScanBdIndex == -1 || scanBoard.ScanBdIndex == 0xffff)
            {
                scanBoard.ScanBdIndex = 0;
            }
            return scanBoard;
        }
#endif

        /// <summary>
        /// GetScanPostion
        /// </summary>
        /// <returns></returns>
        public static string GetScanPostion(global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition)
        {
            // Formats the position as sender-port-card, for example "0-1-5".
            return scanBoardPosition.SenderIndex + "-" + scanBoardPosition.PortIndex + "-" + scanBoardPosition.ScanBdIndex;
        }

        /// <summary>
        /// 获取动静显示模式
        /// </summary>
        /// <param name="colorType">0：静态 1：双扫 2：多层</param>
        /// <returns></returns>
        internal static bool GetColorType(ILCTServerBaseProxy serverProxy,
           global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition, out byte colorType)
        {
            colorType = 0x00;
            SystemLogCtrl.Error(string.Format("GetColorType >> 接收卡位置：{0}", GetScanPostion(scanBoardPosition)));

            byte[] response = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardPosition,
                TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorModeAddr, "GetColorType",
                TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorMode_length);

            if (response != null && response.Length != 0)
            {
                // Only the two low bits are kept, so the result is 0..3 whatever the upper bits
                // hold.
                colorType = (byte)(response[0] & 0x03);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 读取动态多层页数，输出 0，1，3，7
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        internal static bool GetDynamicAndMultiLayerNum(ILCTServerBaseProxy serverProxy, global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition, out byte layer)
        {
            layer = 0x00;
            SystemLogCtrl.Error(string.Format("GetDynamicAndMultiLayerNum >> 接收卡位置：{0}", GetScanPostion(scanBoardPosition)));

            byte[] response = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardPosition,
                TGDataManager.AddressMappingScanner.Scanner_NumberLayersAddr, "GetDynamicAndMultiLayerNum",
                TGDataManager.AddressMappingScanner.Scanner_NumberLayers_length);

            if (response != null && response.Length != 0)
            {
                // The raw first byte is passed through without range checking.
                layer = response[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取动态层间灰阶比例
        /// </summary>
        /// <param name="grayScaleList"></param>
        /// <returns></returns>
        internal static bool GetDynamicGrayScaleList(ILCTServerBaseProxy serverProxy, 
            global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition,out uint[] grayScaleList)
        {
            grayScaleList = null;
            SystemLogCtrl.Error(string.Format("GetDynamicGrayScaleList >> 接收卡位置：{0}", GetScanPostion(scanBoardPosition)));

            byte[] response = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardPosition,
                 TGDataManager.AddressMappingScanner.Scanner_DynamicPosGapAddr, "GetDynamicGrayScaleList",
                 TGDataManager.AddressMappingScanner.Scanner_DynamicPosGapAddr_length);

            // DynamicWhiteLayer must be below 7. Array.Copy throws if the converted array has
            // fewer entries than that count. A count of 0 yields an empty array and true.
            if (response != null && response.Length != 0 && DynamicWhiteLayer < 7)
            {
                grayScaleList = new UInt32[DynamicWhiteLayer];
                UInt32[] uintarr = CommonHelper.ByteArrayToUintArray3(response);

                Array.Copy(uintarr, 0, grayScaleList, 0, DynamicWhiteLayer);
                return true;
            }
            return false;
        }
        internal static bool GetDyMultiGrayScaleList(ILCTServerBaseProxy serverProxy,
          global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition, out uint[] grayScaleList)
        {
            grayScaleList = null;
            SystemLogCtrl.Error(string.Format("GetDyMultiGrayScaleList >> 接收卡位置：{0}", GetScanPostion(scanBoardPosition)));

            byte[] response = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardPosition,
                 TGDataManager.AddressMappingScanner.Scanner_MultiLayerPosGapAddr, "GetDyMultiGrayScaleList",
           TGDataManager.AddressMappingScanner.Scanner_MultiLayerPosGapAddr_length);

            // Same limits as the white-layer list, but bounded by DynamicMulitLayer.
            if (response != null && response.Length != 0 && DynamicMulitLayer < 7)
            {
                grayScaleList = new UInt32[DynamicMulitLayer];
                UInt32[] uintarr = CommonHelper.ByteArrayToUintArray3(response);

                Array.Copy(uintarr, 0, grayScaleList, 0, DynamicMulitLayer);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 动多顺序指令
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <param name="serverProxy"></param>
        internal static bool SetDynamicAndMultiReadyOrder(ILCTServerBaseProxy serverProxy,
            global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition)
        {
            //接收卡动多顺序解锁
            SetDynamicAndMultiReady(serverProxy, scanBoardPosition.SelectedPortName, true);

            SyveTra.GigabitSystem.Common.ScanBoardPosition tempPosition = new SyveTra.GigabitSystem.Common.ScanBoardPosition();

            tempPosition.SenderIndex = scanBoardPosition.SenderIndex;
            tempPosition.PortIndex = scanBoardPosition.PortIndex;
            tempPosition.ScanBdIndex = scanBoardPosition.ScanBdIndex;

            //读动多顺序编码是否已执行完成
            bool isReady = CheckRandomScannerIsFree(serverProxy, scanBoardPosition.SelectedPortName, tempPosition, 10000);
            return isReady;
        }

        /// <summary>
        /// 动多顺序指令Before、After
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="isBefore">true切换到动多顺序前；false切换到动多顺序后</param>
        internal static void SetDynamicAndMultiReady(ILCTServerBaseProxy serverProxy, string selectedPortName, bool isBefore = false)
        {
            global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition = new global::LCT.Utils.Models.ScanBoardPositionNew();
            scanBoardPosition.SelectedPortName = selectedPortName;
            scanBoardPosition.SenderIndex = 0xff;
            scanBoardPosition.PortIndex = 0xff;
            scanBoardPosition.ScanBdIndex = 0xffff;
            // Writes 2 before the ordered sequence and 0 after it. The 0xff/0xffff position
            // addresses no single card.
            byte value = (byte)(isBefore ? 2 : 0);
            string tag = isBefore ? "SetDynamicAndMultiReadyOrder" : "SetDynamicAndMultiReadyAfter";
            byte[] txData = new byte[] { value };

            TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardPosition,
                TGDataManager.AddressMappingScanner.Scanner_Dynamic_ReadyOrderAddr, tag, txData);
        }

        /// <summary>
        /// 获取第一个在线扫描板，如果没有获取到根据第一个扫描板获取位置
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        internal static global::LCT.Utils.Models.ScanBoardPositionNew GetFirstLiveScanInfo(ILCTServerBaseProxy serverProxy,
            string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplay)
        {
            PollingScannerRegisterAccessor.PackInfo info = GetAliveScan(serverProxy, selectedPortName, ledDisplay);

            global::LCT.Utils.Models.ScanBoardPositionNew scanBoard = new global::LCT.Utils.Models.ScanBoardPositionNew();
            // If polling finds no live card, the first configured card is used, and it may be
            // offline.
            if (info != null)
            {
                scanBoard.SenderIndex = info.Sender;
                scanBoard.PortIndex = info.Port;
                scanBoard.ScanBdIndex = info.Scanner;
            }
            else
            {
                // On this path the card index comes from ConnectIndex.
                SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanboardTmp;
                ledDisplay.GetFirstScanBoardInList(out scanboardTmp);
                scanBoard.SenderIndex = scanboardTmp.SenderIndex;
                scanBoard.PortIndex = scanboardTmp.PortIndex;
                scanBoard.ScanBdIndex = scanboardTmp.ConnectIndex;
            }

            scanBoard.SelectedPortName = selectedPortName;
            return scanBoard;
        }

        /// <summary>
        /// 一般设置模组ID
        /// </summary>
        /// <param name="scanBoardInfo"></param>
        /// <param name="moduleWidth"></param>
        /// <param name="moduleHeight"></param>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <returns></returns>
        internal static List<ModuleIDInfoSetting> GetOneScanModuleInfo(ScanBoardSelectedAreaInfo scanBoardInfo, int moduleWidth,
            int moduleHeight, int screenX, int screenY)
        {
            List<ModuleIDInfoSetting> moduleInfo = new List<ModuleIDInfoSetting>();
            // A null area gives an empty list, never null, so callers can enumerate the result
            // without a check.
            if (scanBoardInfo == null)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》GetOneScanModuleInfo》》 Error!");
                return moduleInfo;
            }

            int index = 0;

            // Columns form the outer loop, so ModuleIndex runs down each column first. With four
            // 64x32 modules all selected, index 0 is at (0,0), 1 at (0,32), 2 at (64,0) and 3 at
            // (64,32).
            for (int m = 0; m < scanBoardInfo.ModulCol; m++)
            {
                for (int n = 0; n < scanBoardInfo.ModuleRow; n++)
                {
                    Rectangle recTmp = new Rectangle(m * moduleWidth, n * moduleHeight, moduleWidth, moduleHeight);

                    // A module is kept only if it lies wholly inside the first selected rectangle.
                    // Partly covered modules are skipped and do not use up an index.
                    if (!scanBoardInfo.SelectedRectInSB[0].Contains(recTmp))
                    {
                        continue;
                    }
                    ModuleIDInfoSetting moduleTmp = new ModuleIDInfoSetting();
                    moduleTmp.LocationInSB = new Point(recTmp.X, recTmp.Y);
                    moduleTmp.ModuleWith = moduleWidth;
                    moduleTmp.ModuleHeight = moduleHeight;
                    moduleTmp.ModuleIndex = index++;
                    moduleTmp.LocationInScreen = new Point(scanBoardInfo.SelectedSbPosInScreen.X + recTmp.X,
                        scanBoardInfo.SelectedSbPosInScreen.Y + recTmp.Y);
                    moduleTmp.LocationInWholeScreen = new Point(screenX, screenY);
                    moduleTmp.IsSelect = true;
                    moduleInfo.Add(moduleTmp);
                }
            }

            return moduleInfo;
        }

        /// <summary>
        /// 设置到List中
        /// </summary>
        /// <param name="moduleIDInfo">当前系统采点网格中的坐标位置（无下标）</param>
        /// <param name="moduleIDList">导入的table表中ModuleId（有下标）</param>
        /// <returns></returns>
        internal static bool SetModuleIDToList(ref List<ModuleIDInfoSetting> moduleIDInfo, string[] moduleIDList)
        {
            if (moduleIDInfo == null || moduleIDList == null)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》SetModuleIDToList》》moduleIDInfo Or moduleIDList Error!");
                return false;
            }

            // The ID table must have exactly one entry per module. An empty or mismatched input
            // leaves the list untouched and returns false.
            if (moduleIDInfo.Count == 0 || moduleIDList.Length == 0 || (moduleIDInfo.Count != moduleIDList.Length))
            {
                SystemLogCtrl.Error("CorrectionGlobal》》SetModuleIDToList》》 moduleIDInfo.Count = " + moduleIDInfo.Count);
                SystemLogCtrl.Error("CorrectionGlobal》》SetModuleIDToList》》 moduleIDList.Length = " + moduleIDList.Length);
                return false;
            }
            else
            {
                //根据LocationInScreen(x,y)排序得到moduleIDInfo的顺序，再将ModuleID赋值
                moduleIDInfo = moduleIDInfo
              .OrderBy(p => (p.LocationInScreen.Y + p.LocationInWholeScreen.Y))
              .ThenBy(p => p.LocationInScreen.X + p.LocationInWholeScreen.X).ToList();

                for (int i = 0; i < moduleIDInfo.Count; i++)
                {
                    moduleIDInfo[i].ModuleID = moduleIDList[i];
                }

                return true;
            }
        }

        /// <summary>
        /// 读flash拓扑参数
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <param name="serverProxy"></param>
        /// <param name="flashTopology"></param>
        internal static bool ReadFlashPTopology(global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition, ILCTServerBaseProxy serverProxy, out FlashTopology flashTopology)
        {
            flashTopology = null;

            byte[] topologyParamRst = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardPosition,
               TGDataManager.AddressMappingScanner.Scanner_LightPlankFlashTopologyAddr, "ReadFlashPTopology",
               TGDataManager.AddressMappingScanner.Scanner_LightPlankFlashTopologyAddr_length);

            // On an empty read, flashTopology stays null and false is returned, so callers must
            // check the result before use.
            if (topologyParamRst == null || topologyParamRst.Length == 0)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》ReadFlashPTopology》》 Error!");
                SystemLogCtrl.Error("CorrectionGlobal》》ReadFlashPTopology》》当前通讯口：" + scanBoardPosition.SelectedPortName);
                return false;
            }

            flashTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(topologyParamRst);

            return true;
        }

        /// <summary>
        /// 发送模组ID到扫描板
        /// </summary>
        /// <param name="selectedAreaInfos"></param>
        /// <param name="flashTopology"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="serverProxy"></param>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanFunctions.cs holds fuller
        internal static bool SendModuleIDToScan(List<ScanBoardSelectedAreaInfo> selectedAreaInfos, FlashTopology flashTopology,
            string selectedPortName, ILCTServerBaseProxy serverProxy)
        {
            // Column and row counts are compared only against the first selected area. Every other
            // area is assumed to share that module grid.
            if (selectedAreaInfos == null || selectedAreaInfos.Count == 0 ||
            ((flashTopology.FlashPubTopology.FlashCols != selectedAreaInfos[0].ModulCol) ||
            (flashTopology.FlashPubTopology.FlashRows != selectedAreaInfos[0].ModuleRow)) ||
            flashTopology.FlashTopologyAndMeaasges == null)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 Error!");
                return false;
            }

            /*------扫描板地址-----对应的模组地址需要初始化之后才下发---------*/
            byte[] txModuleOperCmd = new byte[] { 0x01, 0x00, 0xff, 0xff, 0xff, 0,
                         0, 0x20, 0, (byte)(CorrectionConst.C_MODULEIDSTR & 0xff), (byte)(CorrectionConst.C_MODULEIDSTR >> 8) };

            global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition = new global::LCT.Utils.Models.ScanBoardPositionNew();
            scanBoardPosition.SelectedPortName = selectedPortName;

            // One position object is reused, and its indices are overwritten for each card.
            foreach (ScanBoardSelectedAreaInfo boardInfo in selectedAreaInfos)
            {
                scanBoardPosition.SenderIndex = (int)boardInfo.ScanBoardInfo.SenderIndex;
                scanBoardPosition.PortIndex = (int)boardInfo.ScanBoardInfo.PortIndex;
                scanBoardPosition.ScanBdIndex = (int)boardInfo.ScanBoardInfo.ConnectIndex;

                //当前接收卡对应的模组组所有模组进行写入操作
                foreach (var module in boardInfo.ModuleIDInfo)
                {
                    #region 模组ID

                    byte[] txModuleID = new byte[CorrectionConst.C_MODULEIDSTR];
                    byte[] dataOld = Encoding.UTF8.GetBytes(module.ModuleID);

                    // UTF-8 bytes beyond C_MODULEIDSTR are dropped. Bytes copied into positions
                    // N-16..N-13 are then replaced by the checksum and marker, so only the first
                    // N-16 bytes of an ID reach the card unchanged.
                    int len = dataOld.Length > CorrectionConst.C_MODULEIDSTR ? CorrectionConst.C_MODULEIDSTR : dataOld.Length;

                    Array.Copy(dataOld, txModuleID, len);
                    txModuleID = GetCheckAndMark(txModuleID);
                    // For each module the ID is written first and the operation command second.
                    // Each write waits for the card to become idle. A failure returns at once, and
                    // modules already written stay written.
                    if (!SendDataToScan(serverProxy, scanBoardPosition, TGDataManager.AddressMappingScanner.Scanner_ModuleID, "SetModuleConfigInfo", txModuleID))
                    {
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 SetModuleConfigInfo》》Error!");
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 SetModuleConfigInfo》》当前通讯口：" + scanBoardPosition.SelectedPortName);
                        return false;
                    }
                    #endregion

                    #region 模组编码命令
                    // A module is matched to its flash entry by exact equality of LocationInSB
                    // with the entry's start X/Y. Both must therefore use the same origin and
                    // units. Any module with no match aborts the whole send.
                    int index = flashTopology.FlashTopologyAndMeaasges.FindIndex(a => (a.StartXOfThisFlash == module.LocationInSB.X) && (a.StartYOfThisFlash == module.LocationInSB.Y));
                    if (index == -1)
                    {
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 FindIndex》》Error!");
                        return false;
                    }

                    txModuleOperCmd[2] = (byte)flashTopology.FlashTopologyAndMeaasges[index].SerialNumOfThisBus;
                    txModuleOperCmd[4] = (byte)flashTopology.FlashTopologyAndMeaasges[index].FlashSerialNumOnThisBus;
                    txModuleOperCmd[3] = (byte)flashTopology.FlashTopologyAndMeaasges[index].TotalFlashCascadedOnThisBus;

                    if (!SendDataToScan(serverProxy, scanBoardPosition, TGDataManager.AddressMappingScanner.Scanner_ModuleOperCmdAddr,
                       "ModuleOperCmd_Write", txModuleOperCmd))
                    {
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 ModuleOperCmd_Write》》Error!");
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 ModuleOperCmd_Write》》当前通讯口：" + scanBoardPosition.SelectedPortName);
                        return false;
                    }
                    #endregion
                }
            }
            return true;
        }
#endif

        private static bool SendDataToScan(ILCTServerBaseProxy serverProxy,
            global::LCT.Utils.Models.ScanBoardPositionNew scanBoardPosition,
            uint addr, string strTag, byte[] data)
        {
            if (!TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardPosition, addr, strTag, data))
            {
                return false;
            }

            // A successful write still returns false if the card does not report idle within the
            // configured timeout, interval and retry count.
            if (!CommonDataManager.HardwarePoll.CheckScannerIsFree(serverProxy, scanBoardPosition,
                   CorrectionConst.TIMEOUT1, CorrectionConst.INTERNAL, CorrectionConst.EXCUTCOUNT))
            {
                return false;
            }
            return true;
        }

#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanFunctions.cs holds fuller
        private static byte[] GetCheckAndMark(byte[] data)
        {
            // Checksum layout with N = C_MODULEIDSTR: bytes 0..N-17 are summed, and the sum goes
            // little-endian into N-16 and N-15. Then 0x5A and 0xA5 go into N-14 and N-13. The
            // array is changed in place and the same instance is returned. So data must hold at
            // least N-12 bytes.
            byte[] newData = new byte[CorrectionConst.C_MODULEIDSTR - 16];
            Array.Copy(data, newData, newData.Length);

            ushort check = GetCheck(newData);
            data[newData.Length] = (byte)(check);
            data[newData.Length + 1] = (byte)(check >> 8);
            data[newData.Length + 2] = 0x5A;
            data[newData.Length + 3] = 0xA5;
            return data;
        }
#endif

        private static ushort GetCheck(byte[] data)
        {
            UInt16 total = 0;
            for (int i = 0; i < data.Length; i++)
            {
                // UInt16 addition wraps modulo 65536. For example, bytes 0x41 and 0x42 give
                // 0x0083, and 300 bytes of 0xFF give 0x2AD4.
                total += data[i];
            }
            return total;
        }

#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanFunctions.cs holds fuller
        internal static UInt32[] GetGrayScaleList(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay, int uploadLayer)
        {
            UInt32[] grayScaleList = null;

            PollingScannerRegisterAccessor.PackInfo info = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            SyveTra.GigabitSystem.Common.ScanBoardPosition scanTmp = new SyveTra.GigabitSystem.Common.ScanBoardPosition();

            if (info != null)
            {
                scanTmp.SenderIndex = info.Sender;
                scanTmp.PortIndex = info.Port;
                scanTmp.ScanBdIndex = info.Scanner;
            }
            else
            {
                SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanboardTmp;
                ledDisplay.GetFirstScanBoardInList(out scanboardTmp);
                scanTmp.SenderIndex = scanboardTmp.SenderIndex;
                scanTmp.PortIndex = scanboardTmp.PortIndex;
                scanTmp.ScanBdIndex = scanboardTmp.ConnectIndex;
            }

            string strPort = scanTmp.SenderIndex + "-" + scanTmp.PortIndex + "-" + scanTmp.ScanBdIndex;
            SystemLogCtrl.Info(string.Format("接收卡位置：{0}", strPort));

            /* 判断扫描口的空闲状态：轮询访问发送卡时，发送卡会检查内存中的扫描板忙闲状态*/
            bool pollingIsSuccess = CheckRandomScannerIsFree(serverProxy, selectedPortName, scanTmp, 60000);

            if (!pollingIsSuccess)
            {
                SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                return grayScaleList;
            }

            byte[] response = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanTmp.SenderIndex, (byte)scanTmp.PortIndex,
                 (ushort)scanTmp.ScanBdIndex, 0x020001AA, "GetGrayScaleList", 3 * uploadLayer);

            if (response != null && response.Length != 0)
            {
                grayScaleList = CommonHelper.ByteArrayToUintArray3(response);
            }
            return grayScaleList;
        }
#endif

        /// <summary>
        /// 获取RealHardWareLink提供的第一个位置
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="comPort"></param>
        /// <param name="ledDisplay"></param>
        /// <param name="phyDisplayInfo"></param>
        /// <returns></returns>
        internal static global::LCT.Utils.Models.ScanBoardPositionNew GetScanBoardLink(ILCTServerBaseProxy serverProxy, string comPort, ILEDDisplayInfo ledDisplay, PhysicalDisplayInfo phyDisplayInfo)
        {
            CommonDataManager.HardWareFirstLink link = new CommonDataManager.HardWareFirstLink();
            ScanBoardRegionInfo scanTmpFirst;
            ledDisplay.GetFirstScanBoardInList(out scanTmpFirst);
            global::LCT.Utils.Models.ScanBoardPositionNew scanTmp = new global::LCT.Utils.Models.ScanBoardPositionNew()
            {
                SelectedPortName = comPort,
                SenderIndex = scanTmpFirst.SenderIndex,
                PortIndex = scanTmpFirst.PortIndex,
                ScanBdIndex = scanTmpFirst.ConnectIndex
            };
            bool isSuccess = false;
            if (ScreenOperationMode == ScreenOperationMode.Single)
            {
                // scanTmp is passed as an out argument, so every call replaces the first-card
                // default whether or not it succeeds. The default is returned only when the mode
                // is neither Independent nor Weaving.
                isSuccess = link.GetFirstLinkScanBdPos(serverProxy, comPort, out scanTmp);
            }
            else if (ScreenOperationMode == ScreenOperationMode.Comb)
            {
                // Each display key is tried as a port name until one yields a link. Dictionary
                // enumeration order decides which key is tried first.
                foreach (var key in phyDisplayInfo.LedInfoDic.Keys)
                {
                    isSuccess = link.GetFirstLinkScanBdPos(serverProxy, key, out scanTmp);
                    if (isSuccess) break;
                }
            }
            if (!isSuccess)
            {
                SystemLogCtrl.Error("CorrectionGlobal >> GetScanBoardLink >> 获取有效link失败，使用默认接收卡位置！");
            }

            return scanTmp;
        }

        /// <summary>
        /// 获取第一个在线接收卡（旧：RealHardWareLink以及相关产品线独有功能，新:轮询寄存器）
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        internal static ScanBoardRegionInfo GetScanBoardLink(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay)
        {
            PollingScannerRegisterAccessor.PackInfo info = GetAliveScan(serverProxy, selectedPortName, ledDisplay);

            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanboardTmp;
            ledDisplay.GetFirstScanBoardInList(out scanboardTmp);
            // Only the three indices are taken from the live card. All other fields of the result
            // still describe the first configured card.
            if (info != null)
            {
                scanboardTmp.SenderIndex = info.Sender;
                scanboardTmp.PortIndex = info.Port;
                scanboardTmp.ConnectIndex = info.Scanner;
            }
            return scanboardTmp;
        }

        /// <summary>
        /// 获取第一个在线接收卡-新
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        internal static ScanBoardPosition GetScanBoardLinkNew(ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay)
        {
            PollingScannerRegisterAccessor.PackInfo info = GetAliveScan(serverProxy, selectedPortName, ledDisplay);

            ScanBoardRegionInfo scanboardTmp;
            ledDisplay.GetFirstScanBoardInList(out scanboardTmp);
            // If no card answers, the first configured card is returned even though it may be
            // offline.
            if (info != null)
            {
                scanboardTmp.SenderIndex = info.Sender;
                scanboardTmp.PortIndex = info.Port;
                scanboardTmp.ConnectIndex = info.Scanner;
            }

            return new SyveTra.GigabitSystem.Common.ScanBoardPosition()
            {
                SenderIndex = scanboardTmp.SenderIndex,
                PortIndex = scanboardTmp.PortIndex,
                ScanBdIndex = scanboardTmp.ConnectIndex
            };
        }

        /// <summary>
        /// 获取设备端口(第一次值为255可通过此方法获取)
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="sendindex"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanFunctions.cs holds fuller
        public static int GetSenderLink(ILCTServerBaseProxy serverProxy, string selectedPortName, int sendindex)
        {
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(serverProxy);
            int portIndex = 0;
            AutoResetEvent are = new AutoResetEvent(false);
            // The callback sets portIndex once per reported status, so the last status wins.
            // IndexOf gives -1 when no port is linked.
            senderPortLinkStatusAccessor.GetSenderPortLinkStateByComSenderIndex(selectedPortName, sendindex, (senderPortStatusList) =>
            {
                foreach (var senderPortStatus in senderPortStatusList)
                {
                    portIndex = senderPortStatus.LinkList.IndexOf(true, 0);
                    are.Set();
                }
            });
            // Waits at most 1000 ms. On timeout, portIndex is still 0 unless the callback has
            // already run.
            are.WaitOne(1000);
            return portIndex;
        }

        /// <summary>
        /// 根据系统连接接收卡类型
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<ScannerFunctionList, bool> GetScanFunction(ILCTServerBaseProxy serverProxy,
            string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            PollingScannerRegisterAccessor.PackInfo info = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            // Capabilities come from the first live card. If none answers, the first configured
            // card is asked instead.
            if (info != null)
            {
                return GetSannerFunctionList(serverProxy, selectedPortName, info.Sender, info.Port, info.Scanner);
            }
            else
            {
                SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanboardTmp;
                ledDisplay.GetFirstScanBoardInList(out scanboardTmp);

                return GetSannerFunctionList(serverProxy, selectedPortName, scanboardTmp.SenderIndex,
                     scanboardTmp.PortIndex, scanboardTmp.ConnectIndex);
            }
        }
#endif

        internal static bool isSupportVirtualMode(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, string tag)
        {
            byte[] rst = CommonReceiveCommand_Sender(serverProxy, commPort, senderIndex, 0x02020025, tag, 1);

            if (rst == null || rst.Length == 0)
            {
                return false;
            }
            // Bit 4 of the first byte from the sender decides support. For example, 0x10 gives
            // true and 0x0F gives false.
            bool isSupportSenderType = IsSupportForSenderFunction(rst[0], 4);

            return isSupportSenderType;
        }

        //是否支持某功能
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanFunctions.cs holds fuller
        private static bool IsSupportForSenderFunction(byte data, byte functionIndex)
        {
            // Indexes outside 0..7 count as unsupported. A byte is never negative, so only the
            // upper bound can trigger.
            if (functionIndex < 0 || functionIndex > 7) return false;
            return (((data >> functionIndex) & 0x01) == 1);
        }
#endif
    }
}
