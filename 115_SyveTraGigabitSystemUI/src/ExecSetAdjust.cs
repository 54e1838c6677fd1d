namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.Message.Common;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.Message.Client;

    /// <summary>
    /// 灰度/系数调节的下发执行者：读取箱体参数、视频源状态，写入校正系数与Gamma表。
    /// Reads go through the server proxy with the protocol builders the tree has. The writes whose
    /// register layout the tree does not give are placeholders: they send nothing and report
    /// failure through SetAdjustResultEvent / GammaOperaterEvert (README lists them).
    /// </summary>
    public class ExecSetAdjust
    {
        public delegate void SetAdjustHandler(bool isResult);
        public delegate void GammaOperaterHandler(bool isResult, GammaOperaterType gammaType, bool isOldGamma);

        /// <summary>系数下发结束（true 成功）</summary>
        public event SetAdjustHandler SetAdjustResultEvent;
        /// <summary>Gamma表读写结束</summary>
        public event GammaOperaterHandler GammaOperaterEvert;

        private readonly ILCTServerBaseProxy _serverProxy;
        private int _saveHWWaitTime = 5000;

        public ExecSetAdjust(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
        }

        /// <summary>保存到硬件的等待时间（毫秒）</summary>
        public int SaveHWWaitTime
        {
            get { return _saveHWWaitTime; }
            set { _saveHWWaitTime = value; }
        }

        private void OnSetAdjustResult(bool isResult)
        {
            if (SetAdjustResultEvent != null)
            {
                SetAdjustResultEvent(isResult);
            }
        }

        private void OnGammaOperater(bool isResult, GammaOperaterType gammaType, bool isOldGamma)
        {
            if (GammaOperaterEvert != null)
            {
                GammaOperaterEvert(isResult, gammaType, isOldGamma);
            }
        }

        /// <summary>读取LS99XX芯片的DM第二区数据，回复的Tag为"ReadScanner_DMSecond"</summary>
        public bool ReadScanner_DMSecond(string commPort, ScanBoardProperty scanBoardProp, ScanBoardRegionInfo scanBdInfo, CompletePackageRequestEventHandler completeEvent)
        {
            if (_serverProxy == null || scanBdInfo == null)
            {
                return false;
            }
            int readLength = 0;
            if (scanBoardProp != null)
            {
                ChipType chip = scanBoardProp.StandardLedModuleProp.DriverChipType;
                if (chip == ChipType._9929) { readLength = scanBoardProp.LS9929Data.PmData.Length; }
                else if (chip == ChipType._9935) { readLength = scanBoardProp.LS9935Data.PmData.Length; }
                else if (chip == ChipType._9926) { readLength = scanBoardProp.LS9926Data.PmData.Length; }
                else if (chip == ChipType._9930) { readLength = scanBoardProp.LS9930Data.PmData.Length; }
            }
            PackageRequestReadData pack = TGProtocolParser.ReadScanner_DMSecond(commPort, scanBdInfo.SenderIndex, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScanner_DMSecond", readLength, null, completeEvent);
            return _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>读取发送卡视频源(EDID)状态，回复的Tag为"ReadVideoSourceState"</summary>
        public bool ReadVideoSourceState(string commPort, ScanBoardRegionInfo scanBdInfo, CompletePackageRequestEventHandler completeEvent)
        {
            if (_serverProxy == null || scanBdInfo == null)
            {
                return false;
            }
            PackageRequestReadData pack = TGProtocolParser.ReadSender_EDIDSpace(commPort, scanBdInfo.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadVideoSourceState", null, completeEvent);
            return _serverProxy.SendRequestReadData(pack);
        }

        /// <summary>
        /// PLACEHOLDER: the LS99XX chip configuration store layout is not in the tree; nothing is
        /// written and false is returned.
        /// </summary>
        public bool SaveLS99XXChipConfig(ref ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 下发区域调节系数。PLACEHOLDER: the coefficient register layout is not in the tree;
        /// nothing is sent and the result event reports failure.
        /// </summary>
        public void SetAreaAdjustData(List<OutputCoefficientInfo> coefficientsInfo, bool isSaveToHW)
        {
            OnSetAdjustResult(false);
        }

        /// <summary>下发区域调节系数到指定存储区（sendArea: a SendArea, boxed as the save thread passes it）。PLACEHOLDER as above: reports failure.</summary>
        public void SetAreaAdjustData(List<OutputCoefficientInfo> coefficientsInfo, bool isSaveToHW, object sendArea)
        {
            OnSetAdjustResult(false);
        }

        /// <summary>打开该串口上所有箱体的逐点校正（广播 SetCorrectionOn）。</summary>
        public bool OpenCorrection(string commPort)
        {
            if (_serverProxy == null)
            {
                return false;
            }
            PackageRequestWriteData pack = TGProtocolParser.SetCorrectionOn(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "OpenCorrection", true, true, null, null);
            return _serverProxy.SendRequestWriteData(pack);
        }

        /// <summary>PLACEHOLDER: red gamma table layout not in the tree; reports a failed write.</summary>
        public void SetRedGammaTable(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            OnGammaOperater(false, GammaOperaterType.Write, isOldGamma);
        }

        /// <summary>PLACEHOLDER: sender red gamma table layout not in the tree; reports a failed write.</summary>
        public void SetSenderRedGammaTable(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            OnGammaOperater(false, GammaOperaterType.Write, isOldGamma);
        }

        /// <summary>PLACEHOLDER: 12-bit sender gamma table layout not in the tree; reports a failed write.</summary>
        public void SetSender12RedGammaTable(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            OnGammaOperater(false, GammaOperaterType.Write, isOldGamma);
        }

        /// <summary>PLACEHOLDER: 2053 IP core switch register not in the tree; reports a failed write.</summary>
        public void Set2053IPCoreSwitch(string commPort, ILEDDisplayInfo ledDisplay, bool isOldGamma)
        {
            OnGammaOperater(false, GammaOperaterType.Write, isOldGamma);
        }

        /// <summary>
        /// 读取原Gamma表（isSender12Bit: the sender runs in 12-bit mode, HDEnableMode.SenderVersion12).
        /// PLACEHOLDER: where the old table is kept for the later restore is not in the tree; reports
        /// a failed read.
        /// </summary>
        public void ReadRedGammaTable(string commPort, ScanBoardRegionInfo scanBdInfo, bool isSender12Bit)
        {
            OnGammaOperater(false, GammaOperaterType.Read, true);
        }

        /// <summary>PLACEHOLDER: gamma file layout for this chip not in the tree; returns false.</summary>
        public bool WriteGammaFIle(ChipType chipType, int partNumPerRef, ScanType scanType, int gclkUnitCycle, int refNumPerVs, int fieldRate)
        {
            return false;
        }

        /// <summary>PLACEHOLDER: 2055-type gamma file layout not in the tree; returns false.</summary>
        public bool Write2055GammaFIle(ChipType chipType, int refNumPerVs, int partNumPerRef)
        {
            return false;
        }

        /// <summary>PLACEHOLDER: 2163-type gamma file layout not in the tree; returns false.</summary>
        public bool Write2163GammaFIle(ChipType chipType, int refNumPerVs, int partNumPerRef)
        {
            return false;
        }
    }
}
