using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NcpFileModel;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正页下发 NCP：把箱体 bin 文件（以及选中的模组 bin 文件）逐包写到接收卡。
    /// bin 的格式与写法同 212 NCPManager.NCPFileHelper.SendConfigArray：64 字节文件头（第 8、9 字节是
    /// 其后全部字节的 16 位累加和），其后每包 = 4 字节包长 + 32 字节包头（6..9 接收卡地址，14..15 写后
    /// 延时，16..17 忙查询时长，18..19 等待时间）+ 数据。模组 bin 不覆写接收卡上由用户调过的参数。
    /// </summary>
    public partial class NcpSendHelper
    {
        private const int FileHeadLength = 64;
        private const int PackageHeadLength = 32;
        private const int WriteTimeout = 10000;
        private const uint ScannerBusyAddr = 0x02000001;

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _portName;
        private readonly Form _parentForm;
        private readonly Hashtable _langTable;

        /// <summary>
        /// 模组 bin 下发时跳过的接收卡地址（同 212 InitModeNoneWriteAddressModel）：起始、结束（0 为单字节）
        /// </summary>
        private static readonly uint[,] ModeNoneWriteAddress = new uint[,]
        {
            { 0x02000000, 0 },          // Gamma值
            { 0x02000001, 0x02000005 }, // 亮度
            { 0x02000051, 0 },          // 校正开关
            { 0x02000053, 0 },          // 断网线或者段视频源设置
            { 0x02000061, 0 },          // 点检阈值
            { 0x02000079, 0 },          // 开机亮度自动调节使能
            { 0x02000099, 0 },          // 指示灯开关
            { 0x0200009D, 0x020000A4 }, // 校正阈值
            { 0x020000A5, 0x020000AC }, // 低灰校正系数衰减值
            { 0x020000E0, 0x020000E2 }, // 模组规格覆写
            { 0x020000F3, 0 },          // 智能模组标志
            { 0x02000107, 0 },          // 校正加速标记
            { 0x02000131, 0x02000139 }, // 色彩管理矩阵低字节
            { 0x0200013A, 0x02000149 }, // 场频自适应1.0参数
            { 0x0200014A, 0x0200014C }, // 误码率参数和开关
            { 0x0200014D, 0 },          // Mapping字模规格
            { 0x02000171, 0 },          // 新亮度调节使能
            { 0x02000172, 0 },          // 精细灰度开关
            { 0x0200017D, 0x02000185 }, // 色彩管理矩阵高字节
            { 0x02000188, 0x0200018C }, // 快门调节开关与角度/速度值
            { 0x0200019C, 0 },          // Xbit开关
            { 0x020001AA, 0x020001C9 }, // 全灰阶校正参数
            { 0x020001D3, 0 },          // 自动加载校正系数开关
            { 0x020001D5, 0 },          // 低延迟开关
            { 0x020001E3, 0x020001E6 }, // 亮度参数低字节
            { 0x020001E7, 0 },          // 接收卡当前处于哪个色域
            { 0x020001F9, 0 },          // 热力校正开关
            { 0x020001FA, 0 },          // 热力校正拉杆值
            { 0x020001FC, 0 },          // 快门调节速度值参数
        };

        public NcpSendHelper(ILCTServerBaseProxy serverProxy, string portName, Form parentForm, Hashtable langTable)
        {
            _serverProxy = serverProxy;
            _portName = portName;
            _parentForm = parentForm;
            _langTable = langTable;
        }

        /// <summary>
        /// 把箱体 bin 文件下发到每个接收卡位置；任一位置失败即返回 false。
        /// </summary>
        public bool SendAllNCPBinFileToScanner(List<ScanBoardPosition> scanBoardPositions, NCPFileModel_Cabinet cabinet)
        {
            return SendAllNCPBinFileToScanner(scanBoardPositions, null, null, cabinet);
        }

        /// <summary>
        /// 先下发箱体 bin 文件，再下发模组 bin 文件（modeBinFilePath 为空时不下发模组）。
        /// unSendFileList：固件升级时不发的文件（212 在下发箱体 bin 前先做固件升级；这里的模型不带固件包，
        /// 不做升级，列表不用）。
        /// </summary>
        public bool SendAllNCPBinFileToScanner(List<ScanBoardPosition> scanBoardPositions, string modeBinFilePath,
            List<string> unSendFileList, NCPFileModel_Cabinet cabinet)
        {
            if (scanBoardPositions == null || cabinet == null || string.IsNullOrEmpty(cabinet.cabinetBinFilePath))
            {
                return false;
            }
            byte[] cabinetBin = File.ReadAllBytes(cabinet.cabinetBinFilePath);
            byte[] modeBin = string.IsNullOrEmpty(modeBinFilePath) ? null : File.ReadAllBytes(modeBinFilePath);
            foreach (ScanBoardPosition position in scanBoardPositions)
            {
                if (!SendConfigArray(false, position, cabinetBin))
                {
                    SystemLogCtrl.Error(GetText("SendCabinetNcpFailed", "下发箱体NCP失败") + ": " + cabinet.cabinetName);
                    return false;
                }
                if (modeBin != null && !SendConfigArray(true, position, modeBin))
                {
                    SystemLogCtrl.Error(GetText("SendModeNcpFailed", "下发模组NCP失败") + ": " + modeBinFilePath);
                    return false;
                }
            }
            return true;
        }

        private string GetText(string key, string defaultText)
        {
            return _langTable == null ? defaultText : CustomTransform.GetLanguageStringDefault(key, _langTable, defaultText);
        }

        /// <summary>
        /// 校验并逐包写一个 bin 文件到一个接收卡位置（-1 为广播）。
        /// </summary>
        internal bool SendConfigArray(bool isModeBin, ScanBoardPosition position, byte[] array)
        {
            List<NcpWritePackage> packages;
            if (!SplitConfigArray(isModeBin, array, out packages))
            {
                return false;
            }
            byte sender = position.SenderIndex == -1 ? (byte)0xFF : (byte)position.SenderIndex;
            byte port = position.PortIndex == -1 ? (byte)0xFF : (byte)position.PortIndex;
            ushort scanBd = position.ScanBdIndex == -1 ? (ushort)0xFFFF : (ushort)position.ScanBdIndex;
            foreach (NcpWritePackage package in packages)
            {
                if (!WriteData(sender, port, scanBd, package))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把 bin 文件拆成要写的包：累加和不符、包长小于包头时返回 false；空数据包跳过；
        /// 模组 bin 的包再去掉不覆写的地址，拆成几段。
        /// </summary>
        internal static bool SplitConfigArray(bool isModeBin, byte[] array, out List<NcpWritePackage> packages)
        {
            packages = new List<NcpWritePackage>();
            if (array == null || array.Length < FileHeadLength)
            {
                return false;
            }
            ushort sum = 0;
            for (int i = FileHeadLength; i < array.Length; i++)
            {
                sum += array[i];
            }
            if (sum != (ushort)((array[9] << 8) + array[8]))
            {
                return false;
            }
            int index = FileHeadLength;
            while (index < array.Length)
            {
                if (index + 4 > array.Length)
                {
                    return false;
                }
                int packSum = array[index] + (array[index + 1] << 8) + (array[index + 2] << 16) + (array[index + 3] << 24);
                if (packSum < PackageHeadLength || index + packSum > array.Length)
                {
                    return false;
                }
                uint addr = (uint)(array[index + 6] + (array[index + 7] << 8) + (array[index + 8] << 16) + (array[index + 9] << 24));
                ushort delayTime = (ushort)(array[index + 14] + (array[index + 15] << 8));
                ushort pollingTime = (ushort)(array[index + 16] + (array[index + 17] << 8));
                byte[] data = new byte[packSum - PackageHeadLength];
                Array.Copy(array, index + PackageHeadLength, data, 0, data.Length);
                index += packSum;
                if (data.Length == 0)
                {
                    continue;
                }
                if (!isModeBin)
                {
                    packages.Add(new NcpWritePackage(addr, data, delayTime, pollingTime));
                    continue;
                }
                foreach (KeyValuePair<uint, byte[]> part in RemoveNoneWriteAddress(addr, data))
                {
                    packages.Add(new NcpWritePackage(part.Key, part.Value, delayTime, pollingTime));
                }
            }
            return true;
        }

        /// <summary>
        /// 去掉落在不覆写地址上的字节，余下的连续段各成一包（起始地址、数据）。
        /// </summary>
        private static List<KeyValuePair<uint, byte[]>> RemoveNoneWriteAddress(uint startAddr, byte[] data)
        {
            bool[] skip = new bool[data.Length];
            uint endAddr = startAddr + (uint)data.Length - 1;
            for (int i = 0; i < ModeNoneWriteAddress.GetLength(0); i++)
            {
                uint from = ModeNoneWriteAddress[i, 0];
                uint to = ModeNoneWriteAddress[i, 1] == 0 ? from : ModeNoneWriteAddress[i, 1];
                if ((from & 0xFF000000) != (startAddr & 0xFF000000) || to < startAddr || from > endAddr)
                {
                    continue;
                }
                for (uint a = Math.Max(from, startAddr); a <= Math.Min(to, endAddr); a++)
                {
                    skip[a - startAddr] = true;
                }
            }
            List<KeyValuePair<uint, byte[]>> parts = new List<KeyValuePair<uint, byte[]>>();
            int begin = -1;
            for (int i = 0; i <= data.Length; i++)
            {
                bool keep = i < data.Length && !skip[i];
                if (keep && begin < 0)
                {
                    begin = i;
                }
                else if (!keep && begin >= 0)
                {
                    byte[] part = new byte[i - begin];
                    Array.Copy(data, begin, part, 0, part.Length);
                    parts.Add(new KeyValuePair<uint, byte[]>(startAddr + (uint)begin, part));
                    begin = -1;
                }
            }
            return parts;
        }

        /// <summary>
        /// 写一包，等应答；成功后按包头延时，有忙查询时长时再等接收卡空闲。
        /// </summary>
        internal bool WriteData(byte sender, byte port, ushort scanBd, NcpWritePackage package)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData request = new PackageRequestWriteData(_portName, 0xFE, sender, 0x01, port, scanBd,
                (ushort)(package.Addr >> 16), (ushort)package.Addr, 0x00, WriteTimeout, "NcpBinSend",
                false, package.Data, package.Data.Length, null,
                (object s, CompletePackageRequestEventArgs e) =>
                {
                    res = CorrectionGlobal.IsCompleteOK(e.Request);
                    locker.Set();
                });
            if (!_serverProxy.SendRequestWriteData(request))
            {
                return false;
            }
            if (!locker.WaitOne(WriteTimeout * 5) || !res)
            {
                return false;
            }
            Thread.Sleep(package.DelayTime);
            return package.PollingTime == 0 || WaitScannerFree(sender, port, scanBd, package.PollingTime);
        }

        /// <summary>
        /// 轮询读忙地址，读成功即空闲；超过 pollingTime 毫秒返回 false。
        /// </summary>
        private bool WaitScannerFree(byte sender, byte port, ushort scanBd, int pollingTime)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (true)
            {
                byte[] data = CorrectionGlobal.CommonReceiveCommand(_serverProxy, _portName, sender, port, scanBd, (int)ScannerBusyAddr, "NcpScannerBusy", 16);
                if (data != null && data.Length > 0)
                {
                    return true;
                }
                if (stopwatch.ElapsedMilliseconds > pollingTime)
                {
                    return false;
                }
                Thread.Sleep(200);
            }
        }
    }

    /// <summary>
    /// NCP bin 文件中要写到接收卡的一包：地址、数据、写后延时和忙查询时长（毫秒）。
    /// </summary>
    internal class NcpWritePackage
    {
        public NcpWritePackage(uint addr, byte[] data, int delayTime, int pollingTime)
        {
            Addr = addr;
            Data = data;
            DelayTime = delayTime;
            PollingTime = pollingTime;
        }

        public uint Addr { get; }

        public byte[] Data { get; }

        public int DelayTime { get; }

        public int PollingTime { get; }
    }
}
