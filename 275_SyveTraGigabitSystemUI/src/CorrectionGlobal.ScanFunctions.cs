using LCT.DataManager;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using RSG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AddressMapping = Nova.Equipment.Protocol.TGProtocol.AddressMapping;
using ScanBoardPositionNew = LCT.Utils.Models.ScanBoardPositionNew;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI
{
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 获取一个单箱的模组List
        /// </summary>
        /// <param name="scanBoardInfo"></param>
        /// <param name="moduleWidth"></param>
        /// <param name="moduleHeight"></param>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardLink.cs holds fuller
        internal static List<ModuleIDInfoSetting> GetOneScanModuleInfo(ScanBoardSelectedAreaInfo scanBoardInfo, int moduleWidth, int moduleHeight, int screenX, int screenY)
        {
            List<ModuleIDInfoSetting> modelList = new List<ModuleIDInfoSetting>();

            if (scanBoardInfo == null)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》GetOneScanModuleInfo》》 Error!");
                return modelList;
            }

            int modelIndex = 0;

            // The outer loop walks ModulCol and sets X from y * moduleWidth, so modules are
            // visited column by column. Within each column they go from top to bottom.
            for (int y = 0; y < scanBoardInfo.ModulCol; y++)
            {
                for (int x = 0; x < scanBoardInfo.ModuleRow; x++)
                {
                    // Example: with 64x32 modules, y = 2 and x = 1 give the rectangle (128, 32,
                    // 64, 32).
                    Rectangle modelRect = new Rectangle(y * moduleWidth, x * moduleHeight, moduleWidth, moduleHeight);

                    // A module is kept only if it lies wholly inside the first selected rectangle.
                    // A module that is only partly covered is skipped.
                    if(scanBoardInfo.SelectedRectInSB[0].Contains(modelRect))
                    {
                        ModuleIDInfoSetting model = new ModuleIDInfoSetting();
                        model.LocationInSB = new Point(modelRect.X, modelRect.Y);
                        model.ModuleWith = moduleWidth;
                        model.ModuleHeight = moduleHeight;
                        // The index counts only the modules that are kept, so the indexes stay
                        // consecutive from 0.
                        model.ModuleIndex = modelIndex++;
                        model.LocationInScreen = new Point(scanBoardInfo.SelectedSbPosInScreen.X + modelRect.X, scanBoardInfo.SelectedSbPosInScreen.Y + modelRect.Y);
                        model.LocationInWholeScreen = new Point(screenX, screenY);
                        model.IsSelect = true;
                        modelList.Add(model);
                    }
                }
            }

            return modelList;
        }

        /// <summary>
        /// 模组寻址导入设置
        /// </summary>
        /// <param name="moduleIDInfo"></param>
        /// <param name="moduleIDList"></param>
        internal static bool SetModuleIDToList(ref List<ModuleIDInfoSetting> moduleIDInfo, string[] moduleIDList)
        {
            if(moduleIDInfo == null || moduleIDList == null)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》SetModuleIDToList》》moduleIDInfo Or moduleIDList Error!");
                return false;
            }

            // The counts must match one to one. An empty list on either side is rejected, and so
            // is any difference in length.
            if(moduleIDInfo.Count == 0 || moduleIDList.Length == 0 || moduleIDInfo.Count != moduleIDList.Length)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》SetModuleIDToList》》 moduleIDInfo.Count = " + moduleIDInfo.Count);
                SystemLogCtrl.Error("CorrectionGlobal》》SetModuleIDToList》》 moduleIDList.Length = " + moduleIDList.Length);
                return false;
            }

            // Sorts the modules into reading order over the whole screen: top to bottom, then left
            // to right. The IDs are then assigned in that order, so the list of IDs must be given
            // row by row. Because of the ref parameter, the caller's variable ends up pointing to
            // the new sorted list.
            moduleIDInfo = moduleIDInfo.OrderBy(p => p.LocationInScreen.Y + p.LocationInWholeScreen.Y).ThenBy(p => p.LocationInScreen.X + p.LocationInWholeScreen.X).ToList();

            for (int modelIndex = 0; modelIndex < moduleIDInfo.Count; modelIndex++)
            {
                moduleIDInfo[modelIndex].ModuleID = moduleIDList[modelIndex];
            }
            return true;
        }

        /// <summary>
        /// 读取接收卡拓扑
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <param name="serverProxy"></param>
        /// <returns></returns>
        internal static bool ReadFlashPTopology(ScanBoardPositionNew scanBoardPosition, ILCTServerBaseProxy serverProxy, out FlashTopology flashTopology)
        {
            flashTopology = null;

            // Reads a fixed 4096-byte block. A null or empty reply leaves flashTopology as null
            // and returns false.
            var data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, scanBoardPosition, 50339840u, "ReadFlashPTopology", 4096);

            if (data == null || data.Length == 0)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》ReadFlashPTopology》》 Error!");
                SystemLogCtrl.Error("CorrectionGlobal》》ReadFlashPTopology》》当前通讯口：" + scanBoardPosition.SelectedPortName);
                return false;
            }

            //解析平板类型闪存拓扑数据
            flashTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(data);

            return true;
        }
#endif

        /// <summary>
        /// 发送模组ID
        /// </summary>
        /// <param name="selectedAreaInfos"></param>
        /// <param name="flashTopology"></param>
        /// <returns></returns>
        internal static bool SendModuleIDToScan(List<ScanBoardSelectedAreaInfo> selectedAreaInfos, FlashTopology flashTopology, string selectedPortName, ILCTServerBaseProxy serverProxy)
        {
            // Fixed header for the module-ID write call. Bytes 2, 3 and 4 are overwritten for
            // every module below, so the array is shared across the loop. Bytes 9 and 10 carry
            // C_MODULEIDSTR split into its low and high byte.
            byte[] moduleWriteIDData = new byte[] {
                1,      //操作类型 : 1 > 模组ID写入
                0,
                0xff,
                0xff,   //此总线上平板数目 : 为空
                0xff,
                0,      //用来判定是否保存的标志 : [需要]    
                0,
                32,
                0,      //0-发送接收卡自身模组ID
                (byte)(CorrectionConst.C_MODULEIDSTR),      //包长度低字节  
                (byte)(CorrectionConst.C_MODULEIDSTR >>8)    //包长度高字节
            };

            // The column and row check is made against the first area only. The other areas are
            // assumed to share the same module layout as the flash topology read from one card. If
            // flashTopology is null, this line throws instead of returning false.
            if (selectedAreaInfos == null || selectedAreaInfos.Count == 0 || flashTopology.FlashPubTopology.FlashCols != selectedAreaInfos[0].ModulCol ||
                flashTopology.FlashPubTopology.FlashRows != selectedAreaInfos[0].ModuleRow || flashTopology.FlashTopologyAndMeaasges == null)
            {
                SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 Error!");
                return false;
            }

            // One position object is reused. Its sender, port and card indexes are overwritten for
            // each area before that area's modules are sent.
            ScanBoardPositionNew scanBoardPosition = new ScanBoardPositionNew();

            scanBoardPosition.SelectedPortName = selectedPortName;

            foreach (var areaInfo in selectedAreaInfos)
            {
                scanBoardPosition.SenderIndex = areaInfo.ScanBoardInfo.SenderIndex;
                scanBoardPosition.PortIndex = areaInfo.ScanBoardInfo.PortIndex;
                scanBoardPosition.ScanBdIndex = areaInfo.ScanBoardInfo.ConnectIndex;

                foreach (var module in areaInfo.ModuleIDInfo)
                {
                    // The buffer is always exactly C_MODULEIDSTR bytes and zero-filled. A shorter
                    // ID is padded with zeros, and a longer UTF-8 encoding is cut to C_MODULEIDSTR
                    // bytes.
                    byte[] moduleID = new byte[CorrectionConst.C_MODULEIDSTR];
                    byte[] moduleIDChange = Encoding.UTF8.GetBytes(module.ModuleID);
                    int countN = moduleIDChange.Length > CorrectionConst.C_MODULEIDSTR ? CorrectionConst.C_MODULEIDSTR : moduleIDChange.Length;
                    Array.Copy(moduleIDChange, moduleID, countN);

                    // The checksum and marker overwrite the bytes from C_MODULEIDSTR - 16 onward.
                    // Only the first C_MODULEIDSTR - 16 bytes of the encoded ID reach the card
                    // unchanged.
                    moduleID = GetCheckAndMark(moduleID);

                    //转换模组编号
                    if(!SendDataToScan(serverProxy, scanBoardPosition, 369098752u, "SetModuleConfigInfo", moduleID))
                    {
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 SetModuleConfigInfo》》Error!");
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 SetModuleConfigInfo》》当前通讯口：" + scanBoardPosition.SelectedPortName);
                        return false;
                    }

                    //寻址呼叫
                    int orderIndex = flashTopology.FlashTopologyAndMeaasges.FindIndex(a => a.StartXOfThisFlash == module.LocationInSB.X
                                 && a.StartYOfThisFlash == module.LocationInSB.Y);

                    if (orderIndex == -1)
                    {
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 FindIndex》》Error!");
                        return false;
                    }

                    //所处总线
                    moduleWriteIDData[2] = (byte)flashTopology.FlashTopologyAndMeaasges[orderIndex].SerialNumOfThisBus;
                    //模组在总线上的位置
                    moduleWriteIDData[4] = (byte)flashTopology.FlashTopologyAndMeaasges[orderIndex].FlashSerialNumOnThisBus;
                    //该总线上的级联数
                    moduleWriteIDData[3] = (byte)flashTopology.FlashTopologyAndMeaasges[orderIndex].TotalFlashCascadedOnThisBus;

                    //呼叫
                    if (!SendDataToScan(serverProxy, scanBoardPosition, 16777337u, "ModuleOperCmd_Write", moduleWriteIDData))
                    {

                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 ModuleOperCmd_Write》》Error!");
                        SystemLogCtrl.Error("CorrectionGlobal》》SendModuleIDToScan》》 ModuleOperCmd_Write》》当前通讯口：" + scanBoardPosition.SelectedPortName);
                        return false;
                    }
                }
            }

            return true;
        }

        //发数据到接收卡通用方法
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardLink.cs holds fuller
        private static bool SendDataToScan(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew scanBoardPosition, uint addr, string strTag, byte[] data)
        {
            var flag = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardPosition, addr, strTag, data);

            if (!flag) return false;

            if (!CommonDataManager.HardwarePoll.CheckScannerIsFree(serverProxy,
                   scanBoardPosition,
                   CorrectionConst.TIMEOUT1,
                   CorrectionConst.INTERNAL,
                   CorrectionConst.EXCUTCOUNT)) return false;

            return true;
        }
#endif

        //打包
        private static byte[] GetCheckAndMark(byte[] data)
        {
            //获取
            byte[] dataN = new byte[CorrectionConst.C_MODULEIDSTR - 16];

            Array.Copy(data, dataN, dataN.Length);
            uint check = GetCheck(dataN);
            // Example: if the payload bytes sum to 300 (0x012C), these four bytes are 0x2C, 0x01,
            // 0x5a, 0xa5.
            byte[] dataM = { (byte)check, (byte)(check >> 8), 0x5a, 0xa5 };

            data[dataN.Length] = dataM[0];
            data[dataN.Length + 1] = dataM[1];
            data[dataN.Length + 2] = dataM[2];
            data[dataN.Length + 3] = dataM[3];

            return data;
        }

        //校验
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardLink.cs holds fuller
        private static ushort GetCheck(byte[] data)
        {
            ushort ret = 0;

            for (int i = 0; i < data.Length; i++)
            {
                ret += data[i];
            }

            return ret;
        }
#endif

        /// <summary>
        /// 从接收卡中读取运行的Layer的灰度参数
        /// </summary>
        /// <returns></returns>
        internal static uint[] GetGrayScaleList(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay, int uploadLayer)
        {
            // The result is null when the card is busy or when nothing is read back.
            uint[] grayScaleList = null;

            var packinfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            SyveTra.GigabitSystem.Common.ScanBoardPosition scanboard = new ScanBoardPosition();
            if (packinfo != null)
            {
                scanboard.SenderIndex = packinfo.Sender;
                scanboard.PortIndex = packinfo.Port;
                scanboard.ScanBdIndex = packinfo.Scanner;
            }
            else
            {
                // If no live card is found, this falls back to the first card in the display's
                // list. That card may not respond.
                ledDisplay.GetFirstScanBoardInList(out ScanBoardRegionInfo system);
                scanboard.SenderIndex = system.SenderIndex;
                scanboard.PortIndex = system.PortIndex;
                scanboard.ScanBdIndex = system.ConnectIndex;
            }
            string canname = scanboard.SenderIndex + "-" + scanboard.PortIndex + "-" + scanboard.ScanBdIndex;
            SystemLogCtrl.Info(string.Format("接收卡位置：{0}", canname));
            bool flag = CorrectionGlobal.CheckRandomScannerIsFree(serverProxy, selectedPortName, scanboard);
            if (!flag)
            {
                SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                return grayScaleList;
            }

            byte[] data = CommonReceiveCommand(serverProxy, selectedPortName,
                    (byte)scanboard.SenderIndex,
                    (byte)scanboard.PortIndex,
                    (ushort)scanboard.ScanBdIndex,
                    33554858,
                    "GetGrayScaleList",
                    3 * uploadLayer);//Layer per 3 bytes

            if (data != null && data.Length != 0)
            {
                grayScaleList = Nova.Lct.Framework.Common.CommonHelper.ByteArrayToUintArray3(data);
            }
            return grayScaleList;
        }

        /// <summary>
        /// 1.1 获取接收卡列表项(默认ID1)
        /// </summary>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardLink.cs holds fuller
        internal static ScanBoardRegionInfo GetScanBoardLink(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            var packinfo = CorrectionGlobal.GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            // The first listed card is always fetched. Its indexes are replaced only when a live
            // card answered.
            ledDisplay.GetFirstScanBoardInList(out var Scan);
            if (packinfo != null)
            {
                Scan.SenderIndex = packinfo.Sender;
                Scan.PortIndex = packinfo.Port;
                Scan.ConnectIndex = packinfo.Scanner;
            }
            return Scan;
        }

        internal static ScanBoardPosition GetScanBoardLinkNew(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            var packinfo = CorrectionGlobal.GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            ledDisplay.GetFirstScanBoardInList(out var Scan);
            if (packinfo != null)
            {
                Scan.SenderIndex = packinfo.Sender;
                Scan.PortIndex = packinfo.Port;
                Scan.ConnectIndex = packinfo.Scanner;
            }
            // Same as GetScanBoardLink, but the result is converted into a ScanBoardPosition.
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            scanBoardPosition.SenderIndex = Scan.SenderIndex;
            scanBoardPosition.PortIndex = Scan.PortIndex;
            scanBoardPosition.ScanBdIndex = Scan.ConnectIndex;
            return scanBoardPosition;
        }
#endif
        public static int GetSenderLink(ILCTServerBaseProxy serverProxy, string selectedPortName, int sendindex)
        {
            var senderAccessor = new SyveTra.GigabitSystem.HWConfigAccessor.SenderPortLinkStatusAccessor(serverProxy);
            int portIndex = 0;
            var locker = new AutoResetEvent(false);
            senderAccessor.GetSenderPortLinkStateByComSenderIndex(selectedPortName,
                sendindex,
                portStatus =>
                {
                    foreach (var port in portStatus)
                    {
                        // IndexOf gives -1 when no port of that status is linked. The value kept
                        // is the one from the last status in the callback.
                        portIndex = port.LinkList.IndexOf(true, 0);
                        locker.Set();
                    }
                });
            // After 1 s the method returns whatever portIndex holds at that moment. This is 0 if
            // the callback has not run yet.
            locker.WaitOne(1000);
            return portIndex;
        }
        /// <summary>
        /// //获取接收卡功能列表
        /// </summary>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        internal static Dictionary<ScannerFunctionList, bool> GetScanFunction(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // 轮询
            var packinfo = CorrectionGlobal.GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            ScanBoardRegionInfo scanBdRegionInfo = null;
            byte senderIndex = 0;
            byte portIndex = 0;
            ushort scannerIndex = 0;
            if (packinfo != null)
            {
                senderIndex = packinfo.Sender;
                portIndex = packinfo.Port;
                scannerIndex = packinfo.Scanner;
                // A live card found by polling takes priority over the first card in the display's
                // list.
                return GetSannerFunctionList(serverProxy, selectedPortName, senderIndex, portIndex, scannerIndex);
            }
            else
            {
                ledDisplay.GetFirstScanBoardInList(out scanBdRegionInfo);
                return GetSannerFunctionList(serverProxy, selectedPortName, scanBdRegionInfo.SenderIndex,
                            scanBdRegionInfo.PortIndex,
                            scanBdRegionInfo.ConnectIndex);
            }
        }

        /// <summary>
        /// 表格配置界面虚拟模式通信
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardLink.cs holds fuller
        internal static bool isSupportVirtualMode(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, string tag)
        {
            // Reads one byte of sender feature flags. A failed read counts as not supported.
            var data = CommonReceiveCommand_Sender(serverProxy, commPort, senderIndex, 33685541, tag, 1);
            if (data == null || data.Length == 0)
            {
                return false;
            }
            // 0x04 here is a bit position, not a mask: it tests bit 4. Example: 0x10 gives true,
            // and 0x04 gives false.
            return IsSupportForSenderFunction(data[0], 0x04);
        }
#endif

        /// <summary>
        /// 功能支持的命令
        /// </summary>
        /// <param name="data"></param>
        /// <param name="functionIndex"></param>
        /// <returns></returns>
        static bool IsSupportForSenderFunction(byte data, byte functionIndex)
        {
            // Only bit positions 0 to 7 exist in a byte. A byte can never be below 0, so only the
            // upper limit has any effect.
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            return (((data >> functionIndex) & 1) == 1);
        }
        /// <summary>
        /// 从扫描板获取支持的功能列表
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <returns></returns>
        internal static Dictionary<ScannerFunctionList, bool> GetSannerFunctionList(
            ILCTServerBaseProxy serverProxy,
            string commPort,
            byte senderIndex,
            byte portIndex,
            ushort scanBdIndex)
        {
            // Asks for 19 bytes, but only bytes 2 to 17 are decoded. A non-empty reply shorter
            // than 18 bytes throws at the indexing below.
            byte[] functionList = CorrectionGlobal.CommonReceiveCommand(serverProxy,
                    commPort,
                    senderIndex,
                    portIndex,
                    scanBdIndex,
                    33554976,
                    "GetSannerFunctionList",
                    19);
            Dictionary<ScannerFunctionList, bool> isSupport = null;
            if (functionList != null && functionList.Length != 0)
            {
                // Each key is added once. Dictionary.Add throws if the same key is ever added
                // twice, so a new flag needs its own key.
                isSupport = new Dictionary<ScannerFunctionList, bool>();
                isSupport.Add(ScannerFunctionList.NoSenderCardMode, (functionList[2] & 0x01) == 0x01);
                isSupport.Add(ScannerFunctionList.ErrorBitDetect, (functionList[2] & 0x02) == 0x02);
                isSupport.Add(ScannerFunctionList.DobulePowerBackUp, (functionList[2] & 0x04) == 0x04);
                isSupport.Add(ScannerFunctionList.DobuleCardBackUp, (functionList[2] & 0x08) == 0x08);
                isSupport.Add(ScannerFunctionList.LinkMonitorCard, (functionList[2] & 0x10) == 0x10);
                isSupport.Add(ScannerFunctionList.HubMonitor, (functionList[2] & 0x20) == 0x20);
                isSupport.Add(ScannerFunctionList.SmartModule, (functionList[2] & 0x40) == 0x40);
                isSupport.Add(ScannerFunctionList.ModuleFlash, (functionList[2] & 0x80) == 0x80);
                isSupport.Add(ScannerFunctionList.LargeLoad, (functionList[3] & 0x01) == 0x01);
                isSupport.Add(ScannerFunctionList.ClearViewMode, (functionList[3] & 0x02) == 0x02);
                isSupport.Add(ScannerFunctionList.Is18BitMode, (functionList[3] & 0x04) == 0x04);
                isSupport.Add(ScannerFunctionList.MappingMode, (functionList[3] & 0x08) == 0x08);
                isSupport.Add(ScannerFunctionList.NewAdjustLine, (functionList[3] & 0x10) == 0x10);
                isSupport.Add(ScannerFunctionList.CorrectionCofeDobuleBackUp, (functionList[3] & 0x20) == 0x20);
                isSupport.Add(ScannerFunctionList.AutoCorrection, (functionList[3] & 0x40) == 0x40);
                isSupport.Add(ScannerFunctionList.CorrectionMode, (functionList[3] & 0x80) == 0x80);
                isSupport.Add(ScannerFunctionList.IsSupport18BitGamma, (functionList[4] & 0x01) == 0x01);
                isSupport.Add(ScannerFunctionList.SingleGamma, (functionList[4] & 0x02) == 0x02);
                isSupport.Add(ScannerFunctionList.ConfigParameterDobuleBackUp, (functionList[4] & 0x04) == 0x04);
                isSupport.Add(ScannerFunctionList.ProgramRead, (functionList[4] & 0x08) == 0x08);
                isSupport.Add(ScannerFunctionList.HDRMode, (functionList[4] & 0x10) == 0x10);
                isSupport.Add(ScannerFunctionList.LowDelay, (functionList[4] & 0x20) == 0x20);
                isSupport.Add(ScannerFunctionList.AnyAngleRotation, (functionList[4] & 0x40) == 0x40);
                isSupport.Add(ScannerFunctionList.Rotation90, (functionList[4] & 0x80) == 0x80);
                isSupport.Add(ScannerFunctionList.ScannerParameterSegmentSolidified, (functionList[5] & 0x01) == 0x01);
                isSupport.Add(ScannerFunctionList.HardwarePlayScreenAdjustLine, (functionList[5] & 0x02) == 0x02);
                isSupport.Add(ScannerFunctionList.XBitMode, (functionList[5] & 0x04) == 0x04);
                isSupport.Add(ScannerFunctionList.MatrixColorMangement, (functionList[5] & 0x08) == 0x08);
                isSupport.Add(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp, (functionList[5] & 0x10) == 0x10);
                isSupport.Add(ScannerFunctionList.GrayFirstAdjustBright, (functionList[5] & 0x20) == 0x20);
                isSupport.Add(ScannerFunctionList.ProgramIsSimplyVersion, (functionList[5] & 0x40) == 0x40);
                isSupport.Add(ScannerFunctionList.FineGrayAdjust, (functionList[5] & 0x80) == 0x80);
                isSupport.Add(ScannerFunctionList.FineGrayAdjustVer3, (functionList[6] & 0x01) == 0x01);
                isSupport.Add(ScannerFunctionList.CorrectionCoefCompress, (functionList[6] & 0x02) == 0x02);
                isSupport.Add(ScannerFunctionList.MatrixColorMangement2, (functionList[6] & 0x04) == 0x04);
                isSupport.Add(ScannerFunctionList.FactoryBackUp, (functionList[6] & 0x08) == 0x08);
                isSupport.Add(ScannerFunctionList.BrightDarkLineFix, (functionList[6] & 0x10) == 0x10);
                isSupport.Add(ScannerFunctionList.BrightDarkLineFixCoefUploadSpeedUp, (functionList[6] & 0x20) == 0x20);
                isSupport.Add(ScannerFunctionList.MultiLayerCorrection, (functionList[6] & 0x40) == 0x40);
                isSupport.Add(ScannerFunctionList.SetBrightDarkLineFixState, (functionList[6] & 0x80) == 0x80);
                isSupport.Add(ScannerFunctionList.ReadBrightDarkLineFixCoef, (functionList[7] & 0x01) == 0x01);
                isSupport.Add(ScannerFunctionList.UnKnow, (functionList[7] & 0x02) == 0x02);
                isSupport.Add(ScannerFunctionList.MultiLayerCorrection_SYVOTIX, (functionList[7] & 0x04) == 0x04);
                //独立校正
                isSupport.Add(ScannerFunctionList.DynamicCorrection, (functionList[8] & 0x80) == 0x80);
                isSupport.Add(ScannerFunctionList.PAMLowLumCorrection, (functionList[9] & 0x01) == 0x01);

                isSupport.Add(ScannerFunctionList.CorrectionCoefCompress3, (functionList[10] & 0x80) == 0x80);

                //多模式高位深
                isSupport.Add(ScannerFunctionList.MultimodeHighDepth, (functionList[8] & 0x10) == 0x10);
                //低灰校正
                isSupport.Add(ScannerFunctionList.LowLumCorrection1, (functionList[9] & 0x20) == 0x20);

                //是否支持NCP CEA-861-H/I
                //注：因接收卡读出来的HDRMode为真时，mars基本功能不能用，所以特有支持判断HDR功能--ncp支持兼容Mars功能
                isSupport.Add(ScannerFunctionList.IsSupportNcp, (functionList[14] & 0x10) == 0x10);

                // Besides the returned dictionary, these class-level flags are updated as a
                // side effect of every successful read.
                isSupportCorrectionThree = (functionList[10] & 0x80) == 0x80;
                isSupportSubpxielCorrection = (functionList[12] & 0x40) == 0x40;
                //自适应校正开关
                AdaptiveCorrectionIsSupport = (functionList[17] & 0x01) == 0x01;

            }
            return isSupport;
        }
        /// <summary>
        /// 获取接收卡功能支持
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <returns></returns>
        internal static int GetSwitchState(
            ILCTServerBaseProxy serverProxy,
            string commPort,
            byte senderIndex,
            byte portIndex,
            ushort scanBdIndex)
        {
            int switchState = 0;
            byte[] functionList = CorrectionGlobal.CommonReceiveCommand(serverProxy,
                    commPort,
                    senderIndex,
                    portIndex,
                    scanBdIndex,
                    (int)AddressMapping.BrightDarkLineFixStateAddr,
                    "GetSwitchState",
                    AddressMapping.BrightDarkLineFixStateOccupancy);
            // Only a reply of exactly the expected length is used. Any other reply gives state 0,
            // the same value as "off".
            if (functionList != null && functionList.Length == AddressMapping.BrightDarkLineFixStateOccupancy)
            {
                switchState = functionList[0];
            }
            return switchState;
        }
        /// <summary>
        /// 获取发送卡功能支持
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        internal static Dictionary<SenderFunctionList, bool> GetSenderFunctionList(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            // Returns null on a failed read. The bytes indexed below assume
            // SenderFunctionOccupancy is at least 6.
            byte[] functionList = CorrectionGlobal.CommonReceiveCommand_Sender(serverProxy, commPort, senderIndex, (int)AddressMapping.SenderFunctionAddr, "GetSenderFunctionList", AddressMapping.SenderFunctionOccupancy);
            Dictionary<SenderFunctionList, bool> isSupport = null;
            if (functionList != null && functionList.Length != 0)
            {
                isSupport = new Dictionary<SenderFunctionList, bool>();
                isSupport.Add(SenderFunctionList.ABL, (functionList[4] & 0x08) == 0x08);
                isSupport.Add(SenderFunctionList.ITMO, (functionList[4] & 0x10) == 0x10);
                isSupport.Add(SenderFunctionList.EDE, (functionList[4] & 0x20) == 0x20);
                isSupport.Add(SenderFunctionList.FreeRoute, (functionList[4] & 0x40) == 0x40);
                isSupport.Add(SenderFunctionList.CorrectionSpeedUp, (functionList[3] & 0x02) == 0x02);
                isSupport.Add(SenderFunctionList.CorrectionSpeedUpSecond, (functionList[5] & 0x02) == 0x02);

            }
            return isSupport;
        }
        /// <summary>
        /// 根据当前指定的索引获取FPGA卡串口
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenOperationMode"></param>
        /// <param name="screenIndex"></param>
        /// <param name="commPort"></param>
        /// <param name="ledList"></param>
        /// <param name="phyList"></param>
        /// <returns></returns>
        internal static ScreenGetPortEnum GetScanPoint(
            ILCTServerBaseProxy serverProxy,
            ScreenOperationMode screenOperationMode,
            int screenIndex,
            string commPort,
            List<ILEDDisplayInfo> ledList,
            List<PhysicalDisplayInfo> phyList,
            out string outCommPort,
            out ScanBoardRegionInfo scanBDRegionInfo)
        {
            scanBDRegionInfo = null;
            outCommPort = commPort;
            #region 物理屏
            if (screenOperationMode == ScreenOperationMode.Comb)
            {
                if (phyList == null || screenIndex >= phyList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }
                bool isExit = false;
                // Tries each display under each port until one has a live card. If none does,
                // outCommPort keeps the last port tried, and scanBDRegionInfo keeps that display's
                // first card.
                foreach (var item in phyList[screenIndex].LedInfoDic)
                {
                    foreach (var led in item.Value)
                    {
                        led.GetFirstScanBoardInList(out scanBDRegionInfo);
                        outCommPort = item.Key;
                        var packinfo = GetAliveScan(serverProxy, outCommPort, led);
                        if (packinfo != null && scanBDRegionInfo != null)
                        {
                            scanBDRegionInfo.SenderIndex = packinfo.Sender;
                            scanBDRegionInfo.PortIndex = packinfo.Port;
                            scanBDRegionInfo.ConnectIndex = packinfo.Scanner;
                            isExit = true;
                            break;
                        }
                    }
                    if (isExit)
                        break;
                }
            }
            #endregion
            else
            {   //逻辑屏
                if (ledList == null || screenIndex >= ledList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }

                ledList[screenIndex].GetFirstScanBoardInList(out scanBDRegionInfo);

                // The logical-screen path uses the commPort passed in, unchanged.
                var packinfo = GetAliveScan(serverProxy, outCommPort, ledList[screenIndex]);
                if (packinfo != null && scanBDRegionInfo != null)
                {
                    scanBDRegionInfo.SenderIndex = packinfo.Sender;
                    scanBDRegionInfo.PortIndex = packinfo.Port;
                    scanBDRegionInfo.ConnectIndex = packinfo.Scanner;
                }
            }
            // OK only means the index was in range. It is returned even when no live card was
            // found.
            return ScreenGetPortEnum.OK;
        }
        //轮询获取可用的接收卡
        internal static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy,
            string selectedPortName,
            ILEDDisplayInfo ledDisplay)
        {
            var locker = new AutoResetEvent(false);
            var lastCheckAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            // An empty port name or a null display returns null without polling.
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Info(string.Format("param is null,_selectedPortName：{0}", selectedPortName));
                return null;
            }
            // Waits up to 20 s for the promise. On a timeout, or if the promise never resolves,
            // the result is null, and callers fall back to the first listed card.
            var lastFlag = lastCheckAccessor.GetFirstAliveScan(selectedPortName, ledDisplay)
                   .Then((packinfo) =>
                   {
                       linkInfo = packinfo;
                       locker.Set();
                   });
            if (!locker.WaitOne(20000, false))
            {
                SystemLogCtrl.Info("locker.WaitOne == false");
            }
            return linkInfo;
        }

        /// <summary>
        /// 根据选取的接收卡，计算出区域的宽度和高度
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfos"></param>
        /// <returns></returns>
        internal static Tuple<int, int> GetSelectAreaWidthAndHeight(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // Assumes the first area in the list is the top-left one and the last is the
            // bottom-right one, each using its first selected rectangle. An empty list throws.
            // Example: first at (0,0) with a rect at (0,0), last at (256,128) with a rect at
            // (0,0,128,128), gives width 384 and height 256.
            return new Tuple<int, int>(scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Width -
                (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].X),
                scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Height -
                (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].Y));
        }
    }
}
