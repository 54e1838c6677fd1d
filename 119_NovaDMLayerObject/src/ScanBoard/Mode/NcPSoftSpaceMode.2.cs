using System;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// Describes a cabinet and its NCP file: version bytes, status, names, sizes and capability
    /// flags. The defaults give status 0x05, the value that marks the file as active.
    /// </summary>
    public class NcPSoftSpaceMode
    {
        /// <summary>
        /// 有效性。
        /// </summary>
        public byte NCPValidTag { get; set; } = 0x5A;
        /// <summary>
        /// 软屏规范版本号。
        /// </summary>
        public byte NCPSoftSpaceVerision { get; set; } = 0x10;
        /// <summary>
        /// 有效标记。
        /// </summary>
        public bool NcpValid { get; set; }
        /// <summary>
        /// 主版本号。
        /// </summary>
        public byte NcpMajorVerSion { get; set; } = 1;
        /// <summary>
        /// 次版本号。
        /// </summary>
        public byte NcpMinorVerSion { get; set; } = 0;
        /// <summary>
        /// 修正版本号。
        /// </summary>
        public byte NcpReviseVerSion { get; set; } = 0;
        /// <summary>
        /// 最终版本号，由NCP制作软体写入。
        /// </summary>
        public byte NcpLastVersion { get; set; } = 0;
        /// <summary>
        /// 修改次数。
        /// </summary>
        public byte NcpModifiedVerSion { get; set; } = 0x41;
        /// <summary>
        /// NCP使能状态：0x00=不生效，0x05=NCP文件生效，其他值预留。
        /// </summary>
        public byte NCPStatus { get; set; } = 0x05;
        /// <summary>
        /// NCP名称MD5值：16个字节。
        /// </summary>
        public byte[] NCPNameMD5 { get; set; }
        /// <summary>
        /// 接收卡功能：20个字节。
        /// </summary>
        public byte[] ReceivingCardFunction { get; set; }
        /// <summary>
        /// 接收卡委托字段：12个字节。
        /// </summary>
        public byte[] ReceivingCardEntrust { get; set; }
        /// <summary>
        /// 制造商名字（最后一位默认是0x00）
        /// </summary>
        public string ManufactureName { get; set; }
        /// <summary>
        /// 模组名称（最后一位默认是0x00）
        /// </summary>
        public string CabinetName { get; set; }
        /// <summary>
        /// 机箱重量(最后一位默认是0x00）
        /// </summary>
        public ushort CabinetWeight { get; set; }
        /// <summary>
        /// 箱体间距（模组间距)(最后一位默认是0x00）
        /// </summary>
        public ushort CabinetSpacing { get; set; }
        /// <summary>
        /// 机箱宽度（机箱宽度）(最后一位默认是0x00）
        /// </summary>
        public ushort CabinetWidth { get; set; }
        /// <summary>
        /// 机箱高度（最后一位默认是0x00）
        /// </summary>
        public ushort CabinetHigh { get; set; }
        /// <summary>
        /// 模组功耗（机箱功耗）(最后一位默认是0x00）
        /// </summary>
        public ushort CabinetPower { get; set; }
        /// <summary>
        /// 接收卡型号（最后一位默认是0x00）
        /// </summary>
        public string ReceiveCardName { get; set; }
        /// <summary>
        /// 驱动芯片型号(最后一位默认是0x00）
        /// </summary>
        public string DriverICName { get; set; }
        /// <summary>
        /// 解码芯片型号(最后一位默认是0x00）
        /// </summary>
        public string DecodeICName { get; set; }
        /// <summary>
        /// 显示延迟
        /// </summary>
        public byte DisplayLatency { get; set; }
        /// <summary>
        /// 场频
        /// </summary>
        public ushort VsFreMax { get; set; }
        /// <summary>
        /// 供电级联数
        /// </summary>
        public byte PowerApplyNum { get; set; }
        /// <summary>
        /// 风扇数量
        /// </summary>
        public byte CabinetFan { get; set; }
        /// <summary>
        /// 坏点检测模式
        /// </summary>
        public byte DotDetectMode { get; set; }
        /// <summary>
        /// LCD显示屏信息
        /// </summary>
        public byte CabinetLCDSupport { get; set; } = 0x00;
        /// <summary>
        /// 智能LED温度补偿
        /// </summary>
        public byte SmartLedTemperatureSupport { get; set; } = 0x00;
        /// <summary>
        /// 智能LED电压补偿
        /// </summary>
        public byte SmartLedtVoltageSupport { get; set; } = 0x00;
        /// <summary>
        /// 是否支持电压检测
        /// </summary>
        public byte IsSupportVolDetection { get; set; } = 0x00;
        /// <summary>
        /// 扫描次数
        /// </summary>
        public byte ScanCount { get; set; } = 0x00;
        /// <summary>
        /// 伽马亮度比
        /// </summary>
        public byte GammaLumRatio { get; set; } = 0x00;

        /// <summary>
        /// 温度校准支持
        /// </summary>
        public byte TempCalibrationSupport { get; set; } = 0x00;

        /// <summary>
        /// 坏点检测
        /// </summary>
        public byte DetectPointSupport { get; set; } = 0x00;


        /// <summary>
        /// 虚拟点模式
        /// </summary>
        public byte VirtualMode { get; set; } = 0x00;


        /// <summary>
        /// 虚拟点类型
        /// </summary>
        public byte VirtualType { get; set; } = 0x00;


        /// <summary>
        /// 色温
        /// </summary>
        public ushort ColorTemperature { get; set; } = 0x00;
        /// <summary>
        /// 峰值亮度
        /// </summary>
        public ushort PeakBrightness { get; set; }

        /// <summary>
        /// 最大亮度
        /// </summary>
        public ushort MaxBrightness { get; set; }

        /// <summary>
        /// 模组GUID(16个字节)
        /// </summary>
        public byte[] CabinetGUID { get; set; }
        public byte ModeID { get; set; }
        /// <summary>
        /// Field-by-field copy that returns false only for a null target. CabinetGUID is assigned
        /// as the same array, while NCPNameMD5, ReceivingCardFunction and ReceivingCardEntrust are
        /// copied into the target's arrays.
        /// </summary>
        public bool CopyTo(NcPSoftSpaceMode obj)
        {
            if (obj == null)
                return false;
            NcPSoftSpaceMode nspsObj = obj;
            nspsObj.NCPValidTag = NCPValidTag;
            nspsObj.NCPSoftSpaceVerision = NCPSoftSpaceVerision;
            nspsObj.NcpMajorVerSion = NcpMajorVerSion;
            nspsObj.NcpMinorVerSion = NcpMinorVerSion;
            nspsObj.NcpReviseVerSion = NcpReviseVerSion;
            nspsObj.NcpModifiedVerSion = NcpModifiedVerSion;
            nspsObj.NcpLastVersion = NcpLastVersion;
            nspsObj.NCPStatus = NCPStatus;
            nspsObj.CabinetGUID = CabinetGUID;
            // A null or empty source array leaves the target's array as it was, rather than
            // clearing it.
            if (NCPNameMD5 != null && NCPNameMD5.Length > 0)
            {
                // The target's array is reused when it is already long enough. In that case only
                // the leading bytes are overwritten, so any extra bytes in a longer array keep
                // their old values.
                if (nspsObj.NCPNameMD5 == null || nspsObj.NCPNameMD5.Length < NCPNameMD5.Length)
                    nspsObj.NCPNameMD5 = new byte[NCPNameMD5.Length];
                Array.Copy(NCPNameMD5, 0, nspsObj.NCPNameMD5, 0, NCPNameMD5.Length);
            }
            if (ReceivingCardFunction != null && ReceivingCardFunction.Length > 0)
            {
                if (nspsObj.ReceivingCardFunction == null || nspsObj.ReceivingCardFunction.Length != ReceivingCardFunction.Length)
                    nspsObj.ReceivingCardFunction = new byte[ReceivingCardFunction.Length];
                Array.Copy(ReceivingCardFunction, 0, nspsObj.ReceivingCardFunction, 0, ReceivingCardFunction.Length);
            }
            // ReceivingCardEntrust is copied the same way as ReceivingCardFunction.
            if (ReceivingCardEntrust != null && ReceivingCardEntrust.Length > 0)
            {
                if (nspsObj.ReceivingCardEntrust == null || nspsObj.ReceivingCardEntrust.Length != ReceivingCardEntrust.Length)
                    nspsObj.ReceivingCardEntrust = new byte[ReceivingCardEntrust.Length];
                Array.Copy(ReceivingCardEntrust, 0, nspsObj.ReceivingCardEntrust, 0, ReceivingCardEntrust.Length);
            }
            nspsObj.NcpValid = NcpValid;
            nspsObj.PeakBrightness = PeakBrightness;
            nspsObj.MaxBrightness = MaxBrightness;
            nspsObj.ManufactureName = ManufactureName;
            nspsObj.CabinetName = CabinetName;
            nspsObj.CabinetWeight = CabinetWeight;
            nspsObj.CabinetHigh = CabinetHigh;
            nspsObj.CabinetWidth = CabinetWidth;
            nspsObj.CabinetSpacing = CabinetSpacing;
            nspsObj.CabinetPower = CabinetPower;
            nspsObj.ReceiveCardName = ReceiveCardName;
            nspsObj.DriverICName = DriverICName;
            nspsObj.DecodeICName = DecodeICName;
            nspsObj.DisplayLatency = DisplayLatency;
            nspsObj.VsFreMax = VsFreMax;
            nspsObj.PowerApplyNum = PowerApplyNum;
            nspsObj.CabinetFan = CabinetFan;
            nspsObj.DotDetectMode = DotDetectMode;
            nspsObj.CabinetLCDSupport = CabinetLCDSupport;
            nspsObj.SmartLedTemperatureSupport = SmartLedTemperatureSupport;
            nspsObj.SmartLedtVoltageSupport = SmartLedtVoltageSupport;
            nspsObj.ScanCount = ScanCount;
            nspsObj.GammaLumRatio = GammaLumRatio;
            nspsObj.IsSupportVolDetection = IsSupportVolDetection;
            nspsObj.TempCalibrationSupport = TempCalibrationSupport;
            nspsObj.DetectPointSupport = DetectPointSupport;
            nspsObj.VirtualMode = VirtualMode;
            nspsObj.VirtualType = VirtualType;
            nspsObj.ColorTemperature = ColorTemperature;
            nspsObj.ModeID = ModeID;
            return true;
        }

        /// <summary>
        /// On a fresh target the copied byte arrays are created at exactly the source lengths, so the
        /// clone does not share them with this object.
        /// </summary>
        public NcPSoftSpaceMode Clone()
        {
            var result = new NcPSoftSpaceMode();
            if (!CopyTo(result))
            {
                return null;
            }
            return result;
        }
    }
}
