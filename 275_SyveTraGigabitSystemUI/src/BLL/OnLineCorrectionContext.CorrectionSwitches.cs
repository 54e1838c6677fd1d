using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

using LCT.DataManager;
using LCT.Utils.Models;

using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using TGDataManager = LCT.DataManager.TGDataManager;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
namespace SyveTra.GigabitSystem.UI.BLL
{
    /// <summary>
    /// 上下文描述：数据在线校正UI界面内部操作赋值调用（所有的操作的封装）
    /// </summary>
    public partial class OnLineCorrectionContext
    {
        #region 封装方法区
#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        public bool IsSpecialChip { get; set; } = false;
#endif
        /// <summary>
        /// 设置实地标志位
        /// </summary>
        /// <param name="serverProxy">服务器与控制台通信类</param>
        /// <param name="screenPortInfos">屏体接口信息</param>
        /// <param name="solidCommand">实地命令</param>
        /// <returns>是否设置成功</returns>
        public bool SetScannerSolid(ILCTServerBaseProxy serverProxy,
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, int solidCommand)
        {
            // An empty or null port map counts as failure, so callers never treat "nothing sent"
            // as a successful solid switch.
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return false;
            }
            // Only the low byte of solidCommand is sent; values above 255 are truncated by the
            // cast.
            byte[] solidData = new byte[] {(byte) solidCommand}; //下发固定数据为1时，显示实地
            // One position object is reused for every send; only the port name, sender and port
            // fields change, and the board index stays on broadcast.
            ScanBoardPositionNew scanBoardPos = new ScanBoardPositionNew();
            ScanBoardPositionNew oldScanBoardPos = new ScanBoardPositionNew();
            bool islastPort = false;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                scanBoardPos.SelectedPortName = screenPortInfos.ElementAt(i).Key;
                List<ScreenPortAddrInfo> screenPortAddrs = screenPortInfos.ElementAt(i).Value;
                int len = screenPortAddrs.Count;
                for (int j = 0; j < len; j++)
                {
                    scanBoardPos.SenderIndex = screenPortAddrs[j].SenderIndex;
                    scanBoardPos.PortIndex = screenPortAddrs[j].PortIndex;
                    scanBoardPos.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                    bool lastPortaddr = j == len - 1;
                    // This is true only for the final address of the final port, so the busy poll
                    // after the loops runs once, after every broadcast has gone out.
                    islastPort = lastPortaddr && (i == (screenPortInfos.Count - 1));
                    bool sendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                        scanBoardPos,
                        TGDataManager.AddressMappingScanner.Scanner_ParameterSolidFlashAddr,
                         lastPortaddr ? "SetScannerSolid_Complete" : "SetScannerSolid" ,
                        solidData, TGDataManager.SendTimeOut.SENDER_SAVEPARAMS_TIMEOUT, TGDataManager.SendTimeOutMulyiple.TIMEOUT_MULTIPLE_THREE);
                    if (!sendSuccess)
                    {
                        return false;
                    }

                    if (islastPort)
                    {
                        // This records the final address with its MaxConnectIndex board. It is
                        // used as the poll target when no link board can be found.
                        oldScanBoardPos=new ScanBoardPositionNew
                        {
                            SelectedPortName = screenPortInfos.ElementAt(i).Key,
                            SenderIndex = screenPortAddrs[j].SenderIndex,
                            PortIndex = screenPortAddrs[j].PortIndex,
                            ScanBdIndex = screenPortAddrs[j].MaxConnectIndex
                        };
                    }
                }
            }
            if (islastPort)
            {
                ScanBoardPositionNew linkScanBoardPosition;
                 // A real link board is preferred for polling. The last-address position is only
                 // the fallback.
                 bool result= GetLinkScanBdPos(serverProxy, screenPortInfos, out linkScanBoardPosition);
                if (!result)
                {
                    linkScanBoardPosition = oldScanBoardPos;
                }
                // The method waits until the scanner reports it is free, so the result reflects
                // that the solid command has settled, not just that it was sent.
                return CommonDataManager.HardwarePoll.CheckScannerIsFree(serverProxy,
                    linkScanBoardPosition, CorrectionConst.TIMEOUT300, CorrectionConst.INTERNAL5,
                    CorrectionConst.EXCUTCOUNT6);
            }
            return true;
        }

        /// <summary>
        /// 获取有效的link接收卡位置
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="linkScanBoardPosition"></param>
        /// <returns></returns>
        private bool GetLinkScanBdPos(ILCTServerBaseProxy serverProxy,
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, out ScanBoardPositionNew linkScanBoardPosition)
        {
            // The out value is assigned before any early return, so the caller always gets a
            // non-null position even when this returns false.
            linkScanBoardPosition = new ScanBoardPositionNew();
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortAddrs = screenPortInfos.ElementAt(i).Value;
                string portName = screenPortInfos.ElementAt(i).Key;
                for (int j = 0; j < screenPortAddrs.Count; j++)
                {
                   // The lookup depends only on the port name. The first port that yields a link
                   // board wins, and the remaining ports are not queried.
                   bool result= _hardWareFirstLink.GetFirstLinkScanBdPos(serverProxy, portName, out linkScanBoardPosition);
                    if (result)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// （多串口、多屏）开启OR关闭校正系数
        /// </summary>
        /// <param name="serverProxy">服务器与控制台通信类</param>
        /// <param name="screenPortInfos">串口信息集合</param>
        /// <param name="data">关闭（byte[0]）</param>
        /// <param name="coefType">区别哪种类型的switch做设置</param>
        /// <param name="ISlow">是否是低灰</param>
        /// <returns>是发布成功</returns>
        public bool SetCorrectionSwitch(ILCTServerBaseProxy serverProxy,
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, byte[] data, CoefType coefType, bool ISlow)
        {
            // No port info means nothing can be switched, so this is logged and reported as
            // failure.
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启自适应校正系数失败【获取屏体信息失败】");
                return false;
            }
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortAddrs = screenPortInfos.ElementAt(i).Value;
                string comPort = screenPortInfos.ElementAt(i).Key;
                for (int j = 0; j < screenPortAddrs.Count; j++)
                {
                    // The first failing address stops the whole operation. Addresses already
                    // switched keep their new state.
                    if (!SetSwitch(serverProxy, comPort, screenPortAddrs[j], coefType, data, ISlow))
                    {
                        return false;
                    }
                }
            }
            return true;

        }

        /// <summary>
        ///  静态显示设置亮度校正
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="coefType"></param>
        /// <returns>是否设置成功</returns>
        public bool SetCorrectionSolid(ILCTServerBaseProxy serverProxy,
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, CoefType coefType)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return false;
            }
            byte[] data;
            int address;
            // The address and payload depend only on the coefficient type and are shared by every
            // send below.
            GetAddreAndData(coefType, out data, out address);
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortAddrs = screenPortInfos.Values.ElementAt(i);
                int len = screenPortAddrs.Count;
                for (int j = 0; j < len; j++)
                {
                    bool lastPortaddr = j == len - 1;
                    // This is true only on the final address of the final port. The poll there
                    // returns directly and ends both loops.
                    bool islastPort = lastPortaddr && (i == (screenPortInfos.Count - 1));
                    bool sendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                        new ScanBoardPositionNew()
                        {
                            SelectedPortName = screenPortInfos.ElementAt(i).Key,
                            SenderIndex = screenPortAddrs[j].SenderIndex,
                            PortIndex = screenPortAddrs[j].PortIndex,
                            ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                        },
                        (uint)address, lastPortaddr ? "SolidLowLumCorrection_Complete" : "SolidLowLumCorrection", data);
                    if (!sendSuccess)
                    {
                        return false;
                    }

                    if (islastPort)
                    {
                        // The poll targets the last connected board on that port, using
                        // MaxConnectIndex instead of broadcast, so the check waits for the far end
                        // of the chain.
                        return CommonDataManager.HardwarePoll.CheckScannerIsFree(serverProxy,

                            new ScanBoardPositionNew()
                            {
                                SelectedPortName = screenPortInfos.ElementAt(i).Key,
                                SenderIndex = screenPortAddrs[j].SenderIndex,
                                PortIndex = screenPortAddrs[j].PortIndex,
                                ScanBdIndex = screenPortAddrs[j].MaxConnectIndex
                            }, CorrectionConst.TIMEOUT300, CorrectionConst.INTERNAL5,
                            CorrectionConst.EXCUTCOUNT6);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 设置阈值
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="switchType"></param>
        /// <param name="upThreshold"></param>
        /// <param name="downThreshold"></param>
        /// <param name="linkScanBoard"></param>
        /// <returns>是否设置成功</returns>
        public bool SetThreshold(ILCTServerBaseProxy serverProxy,
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, ThresholdSwitchType switchType,
            int upThreshold, int downThreshold, ScanBoardPositionNew linkScanBoard)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return false;
            }
            // CheckUpThreshold returns true when a value is out of range. Both thresholds must lie
            // in 0..262143, the largest 18-bit value (2^18 - 1).
            if (CheckUpThreshold(upThreshold) || CheckUpThreshold(downThreshold))
            {
                SystemLogCtrl.Error(string.Format(
                    "OnLineCorrectionContext >> SetThreshold >> 上下阈值超出范围【{0}】【{1}】", upThreshold,
                    downThreshold));
                return false;
            }
            // The current colour-mode byte is read from the link board first, so the switch bits
            // can be changed without disturbing the other bits of that register.
            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoard,
                TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorModeAddr, "RedThresholdSwitch",
                TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorMode_length);
            if (data == null || data.Length != TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorMode_length)
            {
                SystemLogCtrl.Error("OnLineCorrectionContext >> SetThreshold >> 获取开关失败！");
                return false;
            }
            // Only the field given to SetBitsValue is replaced, with the 0..3 code from
            // GetSwitchByte. The other bits come from the value just read.
            byte[] dataSwitch = new byte[] {ByteOperation.SetBitsValue(data[0], 5, 4, GetSwitchByte(switchType))};

            List<byte> dataThreshold = new List<byte>();
            // The order matters: the down threshold is written first and the up threshold second,
            // each as the bytes from UintToBytes.
            dataThreshold.AddRange(CommonHelper.UintToBytes((uint) downThreshold));
            dataThreshold.AddRange(CommonHelper.UintToBytes((uint) upThreshold));
            ScanBoardPositionNew scanBoardPos = new ScanBoardPositionNew();
            // Both writes are broadcast to every board behind each sender port. The board index
            // never changes inside the loops.
            scanBoardPos.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortAddrs = screenPortInfos.Values.ElementAt(i);
                scanBoardPos.SelectedPortName = screenPortInfos.Keys.ElementAt(i);
                for (int j = 0; j < screenPortAddrs.Count; j++)
                {
                    scanBoardPos.SenderIndex = screenPortAddrs[j].SenderIndex;
                    scanBoardPos.PortIndex = screenPortAddrs[j].PortIndex;
                    bool sendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardPos,
                        TGDataManager.AddressMappingScanner.Scanner_Dynamic_ColorModeAddr, "SetThresholdSwitch",
                        dataSwitch);
                    if (!sendSuccess)
                    {
                        SystemLogCtrl.Error("OnLineCorrectionContext >> SetThreshold >> 下发白色阈值开关失败！");
                        return false;
                    }
                    sendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardPos,
                        TGDataManager.AddressMappingScanner.Scanner_CorrectionWhiteThresholdValueAddr,
                        "SetThreshold", dataThreshold.ToArray());
                    if (!sendSuccess)
                    {
                        SystemLogCtrl.Error("OnLineCorrectionContext >> SetThreshold >> 下发白色阈值失败！");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 根据分割符"/"区分行数据
        /// </summary>
        /// <param name="data">待分割的字符串</param>
        /// <param name="strArray">输出分割后的字符数组</param>
        /// <returns>是否分割成功</returns>
        public bool DataStringSplit(string data, out string[] strArray)
        {
            strArray = null;
            try
            {
                // A null string throws here. The exception is caught and reported as false with
                // strArray left null. An empty string yields a single empty element.
                strArray = data.Split('/');
                return true;
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("OnLineCorrectionContext >> DataStringSplit >> " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 一行画面信息下发
        /// </summary>
        /// <param name="screenOperationMode"></param>
        /// <param name="hWDisplayParameter"></param>
        /// <param name="serverProxy"></param>
        /// <returns></returns>
        public bool DisplayInfoSendYXP(ScreenOperationMode screenOperationMode, HWDisplayParameterTemp hWDisplayParameter, ILCTServerBaseProxy serverProxy)
        {
            List<SenderHWScreenParam> senderHWScreenParams;
            // The parameters are built with subpixel locate-light-point closed. If building them
            // fails, nothing is sent.
            bool result = HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(screenOperationMode, hWDisplayParameter, out senderHWScreenParams,SubpixelLightPointMode.unknow);
            if (result)
            {
                // The sends are fire-and-forget requests, so true means only that they were
                // queued, not that the hardware acknowledged them.
                SendHWScreenParam(senderHWScreenParams, serverProxy);
                return true;
            }
            return false;
        }
    
        /// <summary>
        /// 读取本地文件异形屏数据
        /// </summary>
        /// <returns></returns>
        public bool GetYXPDotScreenInfo(string filePath,out List<DotScreenYiXingPingInfo> dotScreenYiXingPingInfos)
        {
            dotScreenYiXingPingInfos = new List<DotScreenYiXingPingInfo>();
            using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    // The file layout is a 5-byte header, then patternNum records. Each record is
                    // a 24-byte fixed part followed by a variable pattern body.
                    fs.Seek(0, SeekOrigin.Begin);
                    byte[] infoHeader = new byte[5];
                    if (fs.Read(infoHeader, 0, infoHeader.Length) != infoHeader.Length)
                    {
                        return false;
                    }
                    int len;
                    byte patternNum;

                    bool result= GetHeadInfo(infoHeader, out len,out patternNum);

                    SystemLogCtrl.Error(CommonHelper.ByteArrayToStringNew(infoHeader));
                    if (!result)
                    {
                        return false;
                    }
                    // The length in the header includes the 5 header bytes, so the body is len -
                    // 5. For example, len 129 gives a 124-byte body.
                    byte[] data = new byte[len - 5];
                    if (fs.Read(data, 0, data.Length) != data.Length)
                    {
                        return false;
                    }

                    SystemLogCtrl.Error("DataLen:" + len.ToString() + ",PatternNum:" + patternNum);
                    SystemLogCtrl.Error(CommonHelper.ByteArrayToStringNew(data));
                    int cunter = 0;
                    DotScreenYiXingPingInfo dotScreenYiXingPingInfo;
                    // Each record starts with: gray (2 bytes), brightness (1), x, y, w, h (4
                    // each), colour (1) and body length (4). That adds up to 2+1+16+1+4 = 24
                    // bytes.
                    for (int i = 0; i < patternNum; i++)
                    {
                        dotScreenYiXingPingInfo = new DotScreenYiXingPingInfo();
                        // All multi-byte fields are little-endian. For example, bytes 0x10,0x01
                        // give gray 0x0110 = 272.
                        dotScreenYiXingPingInfo.GrayScale =data[cunter]| data[cunter+1]<<8;
                        dotScreenYiXingPingInfo.Brightness = data[cunter + 2] ;
                        int x = data[cunter + 3] | data[cunter + 4] << 8 | data[cunter + 5] << 16 | data[cunter + 6] << 24;
                        int y = data[cunter + 7] | data[cunter + 8] << 8 | data[cunter + 9] << 16 | data[cunter + 10] << 24;
                        int w = data[cunter + 11] | data[cunter + 12] << 8 | data[cunter + 13] << 16| data[cunter + 14] << 24;
                        int h = data[cunter + 15] | data[cunter + 16] << 8 | data[cunter + 17] << 16 | data[cunter + 18] << 24;
                        dotScreenYiXingPingInfo.SelectArea = new Rectangle(x,y,w,h);
                        dotScreenYiXingPingInfo.Color = data[cunter + 19];
                        int patternLen = data[cunter + 20] | data[cunter + 21] << 8 | data[cunter + 22] << 16| data[cunter + 23] << 24;
                        // The offset moves past the 24-byte fixed part before the body is copied,
                        // then past the body, so the next record starts right after it.
                        cunter += 24;
                        dotScreenYiXingPingInfo.Data = new byte[patternLen];
                        // A body length that runs past the buffer throws here. The catch turns
                        // that into false, and any records already parsed stay in the list.
                        Array.Copy(data, cunter, dotScreenYiXingPingInfo.Data, 0, patternLen);
                        cunter += patternLen;
                        dotScreenYiXingPingInfos.Add(dotScreenYiXingPingInfo);
                        SystemLogCtrl.Error("Pattern  " + i.ToString()+":GrayScale:"+ dotScreenYiXingPingInfo.GrayScale.ToString() + ",Brightness:" + dotScreenYiXingPingInfo.Brightness.ToString() + ",Color:" + dotScreenYiXingPingInfo.Color.ToString() + ",PatternLen:" + patternLen);
                        SystemLogCtrl.Error("Pattern  " + i.ToString() + " SelectArea : X-"+x.ToString()+" Y-"+ y.ToString()+" W-"+ w.ToString()+" H-"+ h.ToString());
                    }
                    return true;
                }
                catch(Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                    return false;
                }
            }
        }
        #endregion

        #region 私有方法区

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        private readonly string SENDH_WSCREENPARAM_END = "SendHWScreenParam_End";
        private readonly string SENDH_WSCREENPARAM = "SendHWScreenParam";
#endif
        /// <summary>
        /// 判定是否可以支持采集卡低灰校正
        /// </summary>
        /// <param name="chipType">箱体芯片类型</param>
        /// <param name="serverProxy"></param>
        /// <param name="linkScanBoard"></param>
        /// <returns></returns>
        public LowModel GetLowGrayCorrectionMode(ChipType chipType, ILCTServerBaseProxy serverProxy, ScanBoardPositionNew linkScanBoard)
        {
            // The flag is reset on every call, so a value from an earlier chip cannot carry over
            // to this one.
            IsSpecialChip = false;
            // These chip types never use low-grey correction here, and the method returns without
            // reading the card.
            if (chipType == ChipType.Chip_SCL8080 || chipType == ChipType.Chip_SCL8081 ||
                chipType == ChipType.Chip_XM11202G || chipType == ChipType.Chip_SCL8060 ||
                chipType == ChipType.Chip_SCL8081L || chipType == ChipType.Chip_SCL8110G ||
                chipType == ChipType.Chip_XM10480G || chipType == ChipType.Chip_SCL8110L)
            {
                return LowModel.ModelOne;
            }
            if (chipType == ChipType.Chip_TBS5367)
            {
                return LowModel.ModelTWO;
            }
            // Any other chip needs a 512-byte read from the link board. A short or failed read is
            // reported as Invalid.
            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoard,
               0x06000200u, "",512);
            if (data == null || data.Length != 512)
            {
                SystemLogCtrl.Error("OnLineCorrectionContext >> 获取软件空间参数失败！");
                return LowModel.ModelThree;
            }
            // Only when both marker bytes match is the chip flagged special. Any other content is
            // also reported as Invalid.
            if (data[0] == 0x5a && data[477]==0x85)
            {
                IsSpecialChip = true;
                return LowModel.ModelOne;
            }
            return LowModel.ModelThree;
        }


        /// <summary>
        /// 解析异形屏数据头部
        /// </summary>
        /// <param name="infoHeader">异形屏数据头部</param>
        /// <param name="len">异形屏数据字段长度</param>
        /// <param name="patternNum">异形屏点图个数</param>
        /// <returns></returns>
#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        private bool GetHeadInfo(byte[] infoHeader,out int len,out byte patternNum)
        {
            len = patternNum = 0;
            // The header must be exactly 5 bytes: a 4-byte little-endian total length, then a
            // 1-byte pattern count.
            if (infoHeader.Length != 5)
            {
                return false;
            }
            // For example, the bytes 0x81,0x00,0x00,0x00 give len 129.
            len= infoHeader[0]| infoHeader[1]<<8| infoHeader[2]<<16| infoHeader[3]<<24;
            patternNum = infoHeader[4];
            return true;
        }
#endif

        /// <summary>
        /// 一行画面下发设置
        /// </summary>
        /// <param name="state"></param>
        private void SendHWScreenParam(object state, ILCTServerBaseProxy serverProxy)
        {
            SystemLogCtrl.Info("SendHWScreenParam");
            // The state must be a List<SenderHWScreenParam>. Any other object makes the list null
            // and the Count below throws.
            List<SenderHWScreenParam> senderHWScreenParams = state as List<SenderHWScreenParam>;
            int sendCount = 1;
            int cunt = senderHWScreenParams.Count;
            SystemLogCtrl.Info(string.Format("Total send count {0}", cunt));
            string tag = string.Empty;
            foreach (var senderHWScreenParam in senderHWScreenParams)
            {

                byte[] data = null;
                tag = sendCount == cunt ? SENDH_WSCREENPARAM_END : SENDH_WSCREENPARAM; ;
                SystemLogCtrl.Info("SendHWScreenParam 1");
                // Only dot-screen irregular-shape entries are sent. Other types still advance
                // sendCount, so the END tag is tied to the position in the whole list.
                if (senderHWScreenParam.PatternType== DisplayPatternType.DotScreenYXPType)
                {
                    data = senderHWScreenParam.DotScreenYXPParamData;
                    // The first write always uses the non-end tag, so the completion handler does
                    // not signal before the rest of this sender's data is queued.
                    tag = SENDH_WSCREENPARAM;
                    PackageRequestWriteData request = TGProtocolParser.WriteSender_HWScreenDisplayInfoYXP(
                        senderHWScreenParam.ComPort, senderHWScreenParam.senderIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false,data, null,
                        CompleteSetScreenResult);
                    // The lock id is set only on this first request. The requests that follow in
                    // SendOtherYXPParams leave Reserved2 as it is.
                    request.Reserved2 = PACK_LOCKID;
                    serverProxy.SendRequestWriteData(request);
                    SendOtherYXPParams(senderHWScreenParam, sendCount, cunt, serverProxy);
                }
                sendCount++;

            }
            SystemLogCtrl.Info("Exit SendHWScreenParam!!!");
        }

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        private readonly byte PACK_LOCKID = 0x05;
#endif

        /// <summary>
        /// 发送异型屏其余数据
        /// </summary>
        /// <param name="senderHWScreenParam"></param>
        /// <param name="tagIndex"></param>
        /// <param name="sendCount"></param>
        /// <param name="serverProxy"></param>
        private void SendOtherYXPParams(SenderHWScreenParam senderHWScreenParam, int tagIndex, int sendCount,
            ILCTServerBaseProxy serverProxy)
        {

            // The enable write comes before the pattern data, and the data-param write comes last,
            // so the card gets all pattern bytes between the two.
            PackageRequestWriteData request = TGProtocolParser.WriteSender_HWScreenDisplayParamEnable(senderHWScreenParam.ComPort,
                senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteSender_HWScreenDisplayParamEnable", false, new byte[] { 0xA8 }, null,
                CompleteSetScreenResult);
            serverProxy.SendRequestWriteData(request);

            string tag;

            foreach (var pair in senderHWScreenParam.DotScreenYXPData)
            {
                // A body up to 1024 bytes goes out in one request. Anything larger is split into
                // 1024-byte packets under the same key.
                if (pair.Value.Length <= MAXYXPPATTERNDATALEN)
                {
                    request = TGProtocolParser.WriteSender_HWScreenDisplayYXPDataValue(
                   senderHWScreenParam.ComPort,
                   senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   "WriteSender_HWScreenDisplayYXPDataValue", false, pair.Value, pair.Key, null, CompleteSetScreenResult);

                    serverProxy.SendRequestWriteData(request);
                }
                else
                {
                    // For example, 2500 bytes gives 2 full packets plus a 452-byte remainder, so 3
                    // packets. An exact multiple of 1024 gives no short final packet.
                    int pag = pair.Value.Length / MAXYXPPATTERNDATALEN;
                    bool isLast = false;
                    if (pair.Value.Length % MAXYXPPATTERNDATALEN != 0)
                    {
                        pag++;
                        isLast = true;
                    }

                    byte[] data;
                    for (int i = 0; i < pag; i++)
                    {
                        if (isLast && i == (pag - 1))
                        {
                             data = new byte[pair.Value.Length % MAXYXPPATTERNDATALEN];
                        }
                        else
                        {
                             data = new byte[MAXYXPPATTERNDATALEN];
                        }
                        // Each packet is copied from offset i * 1024 of the source, so the packets
                        // keep the original byte order.
                        Array.Copy(pair.Value, i * MAXYXPPATTERNDATALEN, data, 0, data.Length);
                        request = TGProtocolParser.WriteSender_HWScreenDisplayYXPDataValue(senderHWScreenParam.ComPort,
                       senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "WriteSender_HWScreenDisplayYXPDataValueCount:"+ i.ToString(), false, data, pair.Key, null, CompleteSetScreenResult);

                        serverProxy.SendRequestWriteData(request);
                    }
                }
              
            }

            // Only the final parameter in the list carries the END tag. That is the one completion
            // that sets _autoReset.
            tag = tagIndex == sendCount ? SENDH_WSCREENPARAM_END : SENDH_WSCREENPARAM;

            request = TGProtocolParser.WriteSender_HWScreenDisplayDataParam(senderHWScreenParam.ComPort,
               senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, new byte[] { 0xA8 }, null,
               CompleteSetScreenResult);
            serverProxy.SendRequestWriteData(request);
        }


        //显屏一行画面信息下发（触发发送完毕后）
        void CompleteSetScreenResult(object sender, CompletePackageRequestEventArgs e)
        {
            string tag = e.Request.Tag;
            // Completions with any other tag are ignored. Only the END tag releases a waiter.
            if (tag == SENDH_WSCREENPARAM_END)
            {
                //发送完毕
                _autoReset.Set();
            }

        }

        /// <summary>
        /// 设置switch值
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="comPort"></param>
        /// <param name="screenPortAddrInfo"></param>
        /// <param name="coefType"></param>
        /// <param name="data"></param>
        /// <param name="ISlow">是否是低灰</param>
        /// <returns></returns>
#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        private bool SetSwitch(ILCTServerBaseProxy serverProxy, string comPort,
            ScreenPortAddrInfo screenPortAddrInfo, CoefType coefType, byte[] data, bool ISlow)
        {
            // The link board is resolved before the switch, even for unsupported types, which then
            // just log and fail.
            ScanBoardPositionNew linkScanBoard = GetlinkScanBoard(serverProxy, comPort, screenPortAddrInfo);
            switch (coefType)
            {
                case CoefType.EnumDynamicCoefTypeSingleRB:
                case CoefType.EnumStaticCoefTypeSingleRB:
                case CoefType.EnumStaticCoefTypeSingle: return SetLowLumCorrectionSwitch(serverProxy, comPort, screenPortAddrInfo, data, ISlow, linkScanBoard);
                case CoefType.SelfAdaption: return SetSelfAdaptionCorrectionSwitch(serverProxy, comPort, screenPortAddrInfo, ISlow, linkScanBoard);
                default:
                    SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启校正系数失败【不支持此系数类型】");
                    return false;
            }
        }
#endif

        private ScanBoardPositionNew GetlinkScanBoard(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo screenPortAddrInfo)
        {
            // When no link board is found, board 0 on this sender port is used as the read target
            // instead.
            bool result = _hardWareFirstLink.GetFirstLinkScanBdPos(serverProxy, comPort, out ScanBoardPositionNew linkScanBoard);
            if (!result)
            {
                linkScanBoard = new ScanBoardPositionNew
                {
                    SelectedPortName = comPort,
                    SenderIndex = screenPortAddrInfo.SenderIndex,
                    PortIndex = screenPortAddrInfo.PortIndex,
                    ScanBdIndex = 0
                };
                SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启校正系数，获取有效link失败，使用默认接收卡位置！");
            }

            return linkScanBoard;
        }

        /// <summary>
        /// 设置SelfAdaption开关
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="comPort"></param>
        /// <param name="screenPortAddrInfo"></param>
        /// <param name="ISLow"></param>
        /// <param name="linkScanBoardPosition"></param>
        private bool SetSelfAdaptionCorrectionSwitch(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo screenPortAddrInfo, bool ISLow, ScanBoardPositionNew linkScanBoardPosition)
        {
            // This is a read-modify-write of one byte. The read comes from the link board and the
            // write is broadcast to every board on the port.
            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoardPosition,
                0x02000051u,
                "ReadCorrectionState", 1);
            if (data == null || data.Length != 1)
            {
                SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启自适应校正系数失败【获取开关状态失败】");
                return false;
            }
            // OR with 0x40 sets bit 6, and AND with 0xBF clears it. All other bits keep the value
            // read.
            byte value = ISLow ? (byte)(data[0] | 0x40) : (byte)(data[0] & 0xBF);
            return TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                    new ScanBoardPositionNew()
                    {
                        SelectedPortName = comPort,
                        SenderIndex = screenPortAddrInfo.SenderIndex,
                        PortIndex = screenPortAddrInfo.PortIndex,
                        ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                    },
                    0x02000051u,
                    "SetCorrectionState", new byte[] { value });
        }

        /// <summary>
        /// 设置低灰开关
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="comPort"></param>
        /// <param name="screenPortAddrInfo"></param>
        /// <param name="data"></param>
        private bool SetLowLumCorrectionSwitch(ILCTServerBaseProxy serverProxy, string comPort,
            ScreenPortAddrInfo screenPortAddrInfo, byte[] data, bool ISLow, ScanBoardPositionNew linkScanBoardPosition)
        {
            ScanBoardPositionNew scanBoardPos = new ScanBoardPositionNew
            {
                SelectedPortName = comPort,
                SenderIndex = screenPortAddrInfo.SenderIndex,
                PortIndex = screenPortAddrInfo.PortIndex,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // The same payload goes to the first two addresses, and the third always gets 1. Any
            // failure stops the sequence at that point.
            bool bRv = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                scanBoardPos,
                0x0200049Eu,
                    "SetLowCorrectionStatus",
                    data);
            if (!bRv) return false;
            bRv = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                    scanBoardPos,
                    0x010000C7u,
                    "SetLowCorrectionStatusMCU1",
                    data);
            if (!bRv) return false;
            bRv = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, scanBoardPos,
                    0x01000090u,
                    "SetLowCorrectionStatusMCU2", new byte[] { 1 });
            if (!bRv) return false;
            byte[] cData = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy,
                    linkScanBoardPosition,
                  0x020001F9u,
                    "Get1f9", 1);
            // If this read fails, the low-grey bit is skipped but the method still returns true.
            // The result of the write inside is not checked either.
            if (cData != null && cData.Length == 1)
            {
                // Only the one bit chosen by SetBitsValue changes. It is set to 1 for low grey and
                // 0 otherwise.
                cData[0] = ByteOperation.SetBitsValue(cData[0], 1, 1, (byte)(ISLow ? 1 : 0));
                TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                      scanBoardPos,
                      0x020001F9u,
                    "SetLowCorrectionStatusLowGray", cData);
            }
            return true;
        }

        /// <summary>
        /// 获取静态显示设置亮度校正的地址和数据
        /// </summary>
        /// <param name="coefType"></param>
        /// <param name="address"></param>
        /// <param name="data"></param>
#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        private static void GetAddreAndData(CoefType coefType, out byte[] data, out int address)
        {
            // This is the default address. Cases that don't assign their own, including unknown
            // types, use it.
            address = 0x010000A4;
            switch (coefType)
            {
                case CoefType.EnumStaticCoefTypeSingle:
                case CoefType.EnumStaticCoefTypeSingleRB:
                case CoefType.EnumDynamicCoefTypeSingleRB:
                    data = new byte[] { 0x01 };
                    break;
                case CoefType.EnumStaticCoefTypeSingleNoSolid:
                    address = 0x01000004;
                    data = new byte[1];
                    break;
                case CoefType.EnumDynamicCoefTypeSingleNoSolidRB:
                    address = 0x010000B0;
                    data = new byte[1];
                    break;
                case CoefType.EnumDynamicCoefTypeSingle:
                    address = 0x01000004;
                    data = new byte[] { 0xa2 };
                    break;
                case CoefType.SelfAdaption:
                    address = 0x010000B0;
                    data = new byte[] { 0x01 };
                    break;
                default:
                    // Unknown types send a single zero byte to the default address.
                    data = new byte[1];
                    break;
            }
        }

        /// <summary>
        /// 判断设置阈值
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        private bool CheckUpThreshold(int threshold)
        {
            // This returns true for a value that is out of range, not for a valid one.
            return threshold < 0 || threshold > 262143;
        }

        private static byte GetSwitchByte(ThresholdSwitchType switchType)
        {
            // Unknown switch types fall back to 0, the same value as Close.
            byte value = 0;
            switch (switchType)
            {
                case ThresholdSwitchType.Close: value = 0; break;
                case ThresholdSwitchType.Down: value = 1; break;
                case ThresholdSwitchType.Up: value = 2; break;
                case ThresholdSwitchType.All: value = 3; break;
                default: break;
            }
            return value;
        }
#endif
        #endregion
       
#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.cs holds fuller
        private readonly CommonDataManager.HardWareFirstLink _hardWareFirstLink = new CommonDataManager.HardWareFirstLink();

        /// <summary>
        /// 发送信号锁
        /// </summary>
        private readonly AutoResetEvent _autoReset = new AutoResetEvent(false);

        private const int YXPINFOHEADERLEN = 5;
        /// <summary>
        /// This is the packet size limit used in SendOtherYXPParams. Changing it changes how many
        /// requests each pattern needs.
        /// </summary>
        private const int MAXYXPPATTERNDATALEN = 1024;
#endif
    }
}
