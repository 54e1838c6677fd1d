using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.Common;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.src.service
{
    /// <summary>
    /// 箱体除湿功能向发送卡下发数据的逻辑 (written for the build: the tree does not hold this
    /// class; only the members its callers use). It mirrors ReceiveFromSenderService: the control
    /// and enable registers it reads, the strategy layout ParaDataAnalyis parses. Every write goes
    /// to each sending card of the port (the EquipTypeCount senders, as the reads poll them).
    /// </summary>
    public class SendDataToSenderService
    {
        private const int ControlRegAddr = 0x02840000;          //控制寄存器地址
        private const int ControlEnableRegAddr = 0x02840010;    //使能位控制寄存器地址
        private const int LENGTH_OF_LIGHTNESS = 5;               //策略中亮度的个数
        private const int LENGTH_OF_STAGE = 256;                 //每段策略占的字节数

        private readonly ILCTServerBaseProxy ServerProxy;
        private readonly string PortName;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public SendDataToSenderService(ILCTServerBaseProxy serverProxy, string portName)
        {
            ServerProxy = serverProxy;
            PortName = portName;
        }

        /// <summary>
        /// 写控制寄存器(16 Byte)
        /// </summary>
        public bool SendControlReg(byte[] data)
        {
            return SendToSenders(ControlRegAddr, "SendControlReg", data);
        }

        /// <summary>
        /// 写使能位控制寄存器(1 Byte)
        /// </summary>
        public bool SendControlEnableReg(byte[] data)
        {
            return SendToSenders(ControlEnableRegAddr, "SendControlEnableReg", data);
        }

        /// <summary>
        /// 写除湿停止寄存器(1 Byte)
        /// </summary>
        public bool SendControlStopReg(byte[] data)
        {
            return SendToSenders(CommonConstants.ControlStopRegAddr, "SendControlStopReg", data);
        }

        /// <summary>
        /// 下发一个策略：stage i takes bytes i*256 to i*256+255; its duration (the difference of
        /// two cumulative times) is bytes 1-2, low byte first, and its brightness byte 3 as 0-255.
        /// </summary>
        public bool SendStrategyOne(DehumidStrategy strategy)
        {
            return SendToSenders((int)CommonConstants.GetAddr(strategy.DehumidType), "SendStrategyOne", StrategyToData(strategy));
        }

        /// <summary>
        /// 策略转为寄存器数据 (the inverse of ReceiveFromSenderService.ParaDataAnalyis)
        /// </summary>
        public static byte[] StrategyToData(DehumidStrategy strategy)
        {
            byte[] data = new byte[CommonConstants.LengthOfStrategy];
            for (int i = 0; i < LENGTH_OF_LIGHTNESS; i++)
            {
                int duration = strategy.ValueOfTimeAfterEdit[i + 1] - strategy.ValueOfTimeAfterEdit[i];
                data[1 + i * LENGTH_OF_STAGE] = (byte)duration;
                data[2 + i * LENGTH_OF_STAGE] = (byte)(duration >> 8);
                data[3 + i * LENGTH_OF_STAGE] = (byte)Math.Round(strategy.BrightnessAfterEdit[i] * 255 / 100.0);
            }
            return data;
        }

        /// <summary>
        /// 开关硬件自动亮度：through the first sending card of the port whose first sender has this
        /// serial number (the port of this service when none matches).
        /// </summary>
        public bool SetIsEnableSmartBright(string senderSN, bool isEnable)
        {
            string portName = PortName;
            foreach (KeyValuePair<string, EquipmentInfo> equipment in ServerProxy.EquipmentTable)
            {
                if (equipment.Value != null && equipment.Value.FirstSenderSN == senderSN)
                {
                    portName = equipment.Key;
                    break;
                }
            }
            bool result = false;
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            PackageRequestWriteData request = TGProtocolParser.SetSender_EnableHWAutoBright(portName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetIsEnableSmartBright", false, isEnable, null,
                (sender, e) =>
                {
                    result = CommonMarsTransportOperate.IsCompleteOK(e.Request);
                    locker.Set();
                });
            if (!ServerProxy.SendRequestWriteData(request))
            {
                return false;
            }
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * CommonMarsTransportOperate._timeoutMultiple);
            return result;
        }

        private bool SendToSenders(int addr, string tag, byte[] data)
        {
            int senderCount = ServerProxy.EquipmentTable.ContainsKey(PortName) ? ServerProxy.EquipmentTable[PortName].EquipTypeCount : 0;
            bool result = senderCount > 0;
            for (int i = 0; i < senderCount; i++)
            {
                result &= CommonMarsTransportOperate.CommonSendCommand(ServerProxy, PortName, DeviceTypes.SenderCard,
                    new ScanBoardPosition() { SenderIndex = i, PortIndex = 0, ScanBdIndex = 0 }, addr, tag, data);
            }
            return result;
        }
    }
}
