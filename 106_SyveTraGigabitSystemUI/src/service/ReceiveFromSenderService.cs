/*
 * Reads dehumidification-related registers from sender cards, and through them from scan cards,
 * using the server proxy and port given at construction. Every read goes through ReceiveData or
 * ReceiveDataScan, which call CommonMarsTransportOperate.CommonReceiveCommand with a position
 * built from the sender index and, for scan cards, a port index. Higher-level helpers interpret
 * the returned bytes: a control register flag for active dehumidification, a feature bit for
 * multi-sender support, the current brightness as a percentage, and a 1028-byte strategy block
 * decoded into five brightness levels and cumulative stage times. Most helpers handle a null read
 * with their own fallback.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.Common;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.Message.Client;

using System.Collections.Generic;
using System;

namespace SyveTra.GigabitSystem.UI.src.service
{
    /// <summary>
    /// 箱体除湿功能需要的数据从发送卡收入数据的逻辑，所有与收入数据相关的逻辑可以在此服务中添加
    /// </summary>
    public class ReceiveFromSenderService
    {

        /// <summary>
        /// The proxy and port are fixed for the life of the instance, and every read targets this
        /// connection.
        /// </summary>
        private readonly ILCTServerBaseProxy ServerProxy;
        private readonly string PortName;

        //地址
        private const int ControlRegAddr = 0x02840000;          //控制寄存器地址
        private const int ControlEnableRegAddr = 0x02840010;    //使能位控制寄存器地址
        private const int SenderFunListAddr = 0x02020025;       //发送卡特性位地址
        private const int CurrentBrightAddr = 0x02000001;       //当前亮度地址

        //参数
        private const int LengthOfControlReg = 16;//读控制寄存器的长度
        private const int LengthOfSingalReg =  1;//读单标志位的长度
        /// <summary>
        /// ParaDataAnalyis reads up to index 3 + 4 * 256 = 1027, which is the last byte of a block
        /// of this length.
        /// </summary>
        private const int LENGTH_OF_STRATEGY = 1028;             //策略参数寄存器读取长度
        /// <summary>
        /// GetStrategyOther uses this as an inclusive upper index, taking bytes 2 through 11, which
        /// is ten values.
        /// </summary>
        private const int LENGTH_OF_OTHER_STRATEGY = 11;         //策略除去前四位其他策略的个数
        private const int LENGTH_OF_LIGHTNESS = 5;               //策略中亮度的个数
        /// <summary>
        /// This is an index into the 16-byte control register; IsDehumiding treats a value of 1
        /// there as "dehumidifying".
        /// </summary>
        private const int PROCESS_OF_DEHUMID = 12;               //正在除湿的标志位

        /// <summary>
        /// Holds the last successful raw brightness reading, so CurrentBright can fall back to it
        /// when a read fails. It starts at 0.
        /// </summary>
        private int lastBright;
        /// <summary>
        /// Together with MaxFixeledBrightValue, this scales a raw brightness byte in the range
        /// 0–255 to a percentage in the range 0–100.
        /// </summary>
        private readonly float MaxBrightPercent = 100;
        private readonly float MaxFixeledBrightValue = 255;



        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="serverProxy">连接代理</param>
        /// <param name="portName">操作的端口</param>
        public ReceiveFromSenderService(ILCTServerBaseProxy serverProxy, string portName)
        {
            ServerProxy = serverProxy;
            PortName = portName;
        }

        /// <summary>
        /// 读控制寄存器，16Byte。
        /// </summary>
        /// <param name="senderIndex">操作的发送卡索引号,以数字依次递增</param>
        public byte[] ReceiveControlReg(int senderIndex)
        {
            return ReceiveData(ControlRegAddr, "ReceiveControlReg", LengthOfControlReg, senderIndex);
        }

        /// <summary>
        /// 读取相关特性位，判断多发送卡模式时发送卡支持状态
        /// </summary>
        /// <param name="senderIndex">操作的发送卡数量</param>
        public bool ReceiveSenderFunList(int senderIndex)
        {
            // Here senderIndex is used as a count of senders, and a count of zero reports
            // "unsupported".
            if (senderIndex == 0)
            {
                return false;
            }
            byte[] data;
            for (int i = 0; i < senderIndex; i++)
            {
                data = ReceiveData(SenderFunListAddr, "ReceiveSenderFunList", 1, i);
                // Every sender from 0 to senderIndex - 1 must have bit 0x04 set in its feature
                // byte. The first null read or cleared bit returns false. For example, a byte of
                // 0x06 passes and 0x03 fails.
                if(data==null||(data[0]&0x04)!=0x04)
                {
                    return false;
                }
               
            }
            return true;
        }
        /// <summary>
        /// 读取单发送卡使能位控制寄存器,1Byte
        /// </summary>
        public byte[] ReceiveControlEnableReg(int senderIndex)
        {
            return ReceiveData(ControlEnableRegAddr, "ReceiveControlEnableReg", LengthOfSingalReg, senderIndex);
        }

        /// <summary>
        /// 判断箱体当前是否处于湿度控制
        /// </summary>
        /// <param name="senderNum">操作的发送卡的数量</param>
        /// <returns>任一发送卡正在除湿时返回true</returns>
        public bool IsDehumiding(int senderNum)
        {
            byte[] data;
            // Returns true at the first sender whose full 16-byte register has byte 12 equal to 1.
            // Short or null reads are skipped rather than failing the check, and a senderNum of 0
            // returns false.
            for (int i = 0; i < senderNum; i++)
            {
                data = ReceiveData(ControlRegAddr, "ReceiveControlReg", LengthOfControlReg, i);
                if (data != null && data.Length == LengthOfControlReg && data[PROCESS_OF_DEHUMID] == 1)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// 除湿界面通用获取数据接口
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="tag">标识</param>
        /// <param name="dataLength">数据长度</param>
        /// <param name="senderIndex">发送卡索引
        /// </param>
        /// <returns>读到的数据</returns>
        public byte[] ReceiveData(int addr, string tag, int dataLength, int senderIndex)
        {
            // Sender-card reads always use port 0 and scan board 0 in the position; only the
            // sender index varies.
            return CommonMarsTransportOperate.CommonReceiveCommand(this.ServerProxy, this.PortName, DeviceTypes.SenderCard,
                       new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                       addr, tag, dataLength);
        }

        /// <summary>
        /// 除湿界面通用获取数据接口
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="tag">标识</param>
        /// <param name="dataLength">数据长度</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">发送卡端口索引</param>
        /// <returns>读到的数据</returns>
        public byte[] ReceiveDataScan(int addr, string tag, int dataLength, int senderIndex, int portIndex)
        {
            // This is the same transport call, but it is addressed to a scan card behind the given
            // sender port, still at scan board 0.
            return CommonMarsTransportOperate.CommonReceiveCommand(this.ServerProxy, this.PortName, DeviceTypes.ScanCard,
                       new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = 0 },
                       addr, tag, dataLength);
        }

        /// <summary>
        /// 获取当前亮度百分比
        /// </summary>
        /// <param name="senderIndex">当前操作发送卡的索引</param>
        /// <param name="portIndex">当前操作发送卡端口</param>
        /// <returns>当前亮度百分比</returns>
        public int CurrentBright(int senderIndex, int portIndex)
        {
            byte[] data = ReceiveDataScan(CurrentBrightAddr, "ReceiveCurrentBright", 1, senderIndex, portIndex);
            if (data != null)
            {
                // If the read fails, lastBright keeps its previous value, so the last known
                // brightness is returned.
                lastBright = data[0];
            }

            // The result is rounded. For example, a raw value of 128 gives 128 * 100 / 255 ≈ 50.2,
            // which returns 50; a raw value of 255 returns 100.
            return (int)Math.Round(this.lastBright * MaxBrightPercent / MaxFixeledBrightValue);
        }

        /// <summary>
        /// 从发送卡接受参数寄存器数据
        /// </summary>
        /// <param name="serverProxy">连接代理</param>
        /// <param name="portName">操作的端口</param>
        /// <param name="addr">操作的数据寄存器</param>
        /// <param name="senderIndex">当前操作的发送卡索引号,以数字依次递增</param>
        /// <returns>返回策略的数据data</returns>
        public byte[] ReceiveParaReg(ILCTServerBaseProxy serverProxy, string portName, int addr, int senderIndex)
        {
            // Reads the full 1028-byte strategy block from addr through ReceiveData, on this
            // instance's connection and with an empty tag.
            return ReceiveData(addr, "", LENGTH_OF_STRATEGY, senderIndex);
        }

        /// <summary>
        /// 参数解析
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dehumidType">当前策略类型</param>
        /// <returns>返回解析的策略模型</returns>
        public DehumidStrategy ParaDataAnalyis(byte[] data, DehumidModel dehumidType)
        {
            DehumidStrategy strategyData = new DehumidStrategy();
            strategyData.DehumidType = dehumidType;
            List<int> diffValueOfOneStep = new List<int>();
            //策略参数，每段亮度占256字节
            for (int i = 0; i < LENGTH_OF_LIGHTNESS; i++)
            {
                // The data is five segments of 256 bytes each. Byte 3 of a segment is the raw
                // brightness, scaled to a percentage, and bytes 1–2 hold a little-endian step
                // duration. For example, segment 1 uses data[259] for brightness and data[257] +
                // data[258] * 256 for duration. The data must therefore be at least 1028 bytes
                // long.
                strategyData.BrightnessAfterEdit.Add((int)Math.Round((data[3 + i * 256] * 100.0) / 255));
                diffValueOfOneStep.Add(data[1 + i * 256] + (data[2 + i * 256] << 8));
            }

            int EachStageDuration = 0;
            // Times are cumulative: a leading 0 followed by a running sum, which gives six entries
            // for five segments. For example, durations 10, 20, 30, 40, 50 produce 0, 10, 30, 60,
            // 100, 150.
            strategyData.ValueOfTimeAfterEdit.Add(EachStageDuration);
            for (int i = 0; i < LENGTH_OF_LIGHTNESS; i++)
            {
                EachStageDuration = EachStageDuration + diffValueOfOneStep[i];
                strategyData.ValueOfTimeAfterEdit.Add(EachStageDuration);
            }
            
            return strategyData;
        }

        
        /// <summary>
        /// Maps id to a dehumidification model, reads that model's strategy block from the address
        /// CommonConstants gives for it, and decodes the block. If the read fails, it returns a
        /// strategy that carries only the type.
        /// </summary>
        public DehumidStrategy GetStrategyFromSender(int id, int senderIndex)
        {
            DehumidModel dehumidType = CommonConstants.GetDehumidModel(id);
            byte[] data = ReceiveParaReg(ServerProxy, PortName, (int)CommonConstants.GetAddr(dehumidType), senderIndex);
            if (data == null)
            {
                return new DehumidStrategy() { DehumidType = dehumidType };
            }
            return ParaDataAnalyis(data, dehumidType);
        }

        /// <summary>
        /// 从发送卡接收的数据中获取除了亮度之外的剩余参数
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>返回剩余参数整形列表</returns>
        public List<int> GetStrategyOther(byte[] data)
        {
            List<int> listOfOthers = new List<int>();
            if (data == null)
            {
                return listOfOthers;
            }
            // Copies the bytes at indices 2 through 11 inclusive, so a non-null array must hold at
            // least 12 bytes. Null input gives an empty list.
            for (int i = 2; i <= LENGTH_OF_OTHER_STRATEGY; i++)
            {
                listOfOthers.Add(data[i]);
            }
            return listOfOthers;
        }

    }
}
