using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 云端固件检查(276 CloudUpdateFramwareCheck)用的接收卡信息读取: 逐个发送卡、网口, 从0号接收卡起依次读
    /// 型号ID与FPGA/MCU程序版本, 读不到应答处即为该网口链路末端.
    /// </summary>
    public partial class NcpSendHelper
    {
        private const int ModelIdLength = 2;
        private const int VersionLength = 4;

        public NcpSendHelper(ILCTServerBaseProxy serverProxy, string portName)
            : this(serverProxy, portName, null, null)
        {
        }

        /// <summary>
        /// 接收卡处于程序升级状态(调用方此时不看读取结果)
        /// </summary>
        public bool IsProgarmUpdate { get; set; }

        /// <summary>
        /// 各接收卡的型号ID, 与ScannVersionInfo一一对应
        /// </summary>
        public List<int> ScannerIdList { get; private set; }

        public List<ReceiveCardList> ScannVersionInfo { get; private set; }

        /// <summary>
        /// 第一块应答的接收卡; 没有应答时各索引为-1
        /// </summary>
        public ScanBoardPosition FisrstAliveAddr { get; private set; }

        /// <summary>
        /// 读当前通讯口下全部接收卡的型号与版本; 至少一块接收卡应答时返回true.
        /// </summary>
        public bool SenderAllSendNew()
        {
            ScannerIdList = new List<int>();
            ScannVersionInfo = new List<ReceiveCardList>();
            FisrstAliveAddr = new ScanBoardPosition { SenderIndex = -1, PortIndex = -1, ScanBdIndex = -1 };
            EquipmentInfo equipment;
            if (_serverProxy == null || _serverProxy.EquipmentTable == null || !_serverProxy.EquipmentTable.TryGetValue(_portName, out equipment))
            {
                return false;
            }
            int portCount = CustomTransform.GetPortNumber(equipment.ModuleID);
            for (int sender = 0; sender < equipment.EquipTypeCount; sender++)
            {
                for (int port = 0; port < portCount; port++)
                {
                    for (int scanBd = 0; scanBd < ushort.MaxValue; scanBd++)
                    {
                        byte[] model = Read(sender, port, scanBd, AddressMapping.ScanCardModleAddr, "CloudReadScannerModel", ModelIdLength);
                        if (model == null || model.Length == 0)
                        {
                            break;
                        }
                        byte[] fpga = Read(sender, port, scanBd, AddressMapping.Scanner_FPGAProgramEditionAddr, "CloudReadScannerFpga", VersionLength);
                        byte[] mcu = Read(sender, port, scanBd, AddressMapping.Scanner_McuProgramEditionAddr, "CloudReadScannerMcu", VersionLength);
                        if (ScannerIdList.Count == 0)
                        {
                            FisrstAliveAddr = new ScanBoardPosition { SenderIndex = sender, PortIndex = port, ScanBdIndex = scanBd };
                        }
                        int modelId = 0;
                        for (int i = 0; i < model.Length; i++)
                        {
                            modelId += model[i] << (8 * i);
                        }
                        ScannerIdList.Add(modelId);
                        ScannVersionInfo.Add(new ReceiveCardList { FpgaVersion = FormatVersion(fpga), McuVersion = FormatVersion(mcu) });
                    }
                }
            }
            return ScannerIdList.Count > 0;
        }

        private byte[] Read(int sender, int port, int scanBd, uint addr, string tag, int length)
        {
            return CorrectionGlobal.CommonReceiveCommand(_serverProxy, _portName, (byte)sender, (byte)port, (ushort)scanBd, (int)addr, tag, length);
        }

        /// <summary>
        /// 4字节版本按十六进制逐字节显示, 如01 02 0A 10为"1.2.a.10"; 读不到为空串
        /// </summary>
        private static string FormatVersion(byte[] data)
        {
            if (data == null || data.Length != VersionLength)
            {
                return string.Empty;
            }
            return string.Format("{0:x}.{1:x}.{2:x}.{3:x}", data[0], data[1], data[2], data[3]);
        }
    }
}
