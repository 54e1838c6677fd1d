using System;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Utilities;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// NCP文件结构
    /// </summary>
    public class NcPSoftSpaceMode
    {
        /// <summary>
        /// 控制器配置参数有效Tag(对应NCPValidTag)
        /// Valid - True, NotValid - False
        /// </summary>
        public bool NcpValid { get; set; }

        /// <summary>
        /// 控制器、接收卡匹配关系文件NCP Tag, valid - 90
        /// </summary>
        public byte NCPValidTag { get; set; } = 0x5A;

        /// <summary>
        /// NCP文件版本号 NcP Version
        /// </summary>
        public byte NCPSoftSpaceVerision { get; set; } = 0x10;

        /// <summary>
        /// NCP主版本号
        /// </summary>
        public byte NcpMajorVerSion { get; set; } = 0x01;
        /// <summary>
        /// NCP副版本号
        /// </summary>
        public byte NcpMinorVerSion { get; set; } = 0x00;
        /// <summary>
        /// NCP修订版本号
        /// </summary>
        public byte NcpReviseVerSion { get; set; } = 0x00;

        /// <summary>
        /// 增量修改版本号(对应PublishVersionNo)
        /// </summary>
        public byte NcpLastVersion { get; set; } = 0x00;

        /// <summary>
        /// NCP修改版本号
        /// </summary>
        public byte NcpModifiedVerSion { get; set; } = 0x00;

        /// <summary>
        /// NCP文件当前状态(5-测试状态)
        /// </summary>
        public byte NCPStatus { get; set; } = 0x05;

        /// <summary>
        /// NCP版本更改记录,目前未启用
        /// </summary>
        public byte NCPFreqPerSet { get; set; } = 0x3C;

        /// <summary>
        /// LCD驱动IC使用标志
        /// </summary>
        public byte CabinetLCDSupport { get; set; } = 0x00;

        /// <summary>
        /// 模组温度传感器IC使用标志
        /// </summary>
        public byte SmartLedTemperatureSupport { get; set; } = 0x00;

        /// <summary>
        /// 模组电压传感器IC使用标志
        /// </summary>
        public byte SmartLedtVoltageSupport { get; set; } = 0x00;

        /// <summary>
        /// 是否支持电压检测
        /// </summary>
        public byte IsSupportVolDetection { get; set; } = 0x00;

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount { get; set; } = 0x00;

        /// <summary>
        /// Gamma亮度比例
        /// </summary>
        public byte GammaLumRatio { get; set; } = 0x00;

        /// <summary>
        /// 温度校准支持标志
        /// </summary>
        public byte TempCalibrationSupport { get; set; } = 0x00;

        /// <summary>
        /// 探测点支持标志
        /// </summary>
        public byte DetectPointSupport { get; set; } = 0x00;

        /// <summary>
        /// 接收卡功能函数块(对应"ReceiveCardFunctionsConfig.json")
        /// </summary>
        public byte[] ReceivingCardFunction { get; set; }

        /// <summary>
        /// 接收卡托管命令集(对应"Function.json")
        /// </summary>
        public byte[] ReceivingCardEntrust { get; set; }

        /// <summary>
        /// MD5码(对应HashValue)
        /// </summary>
        public byte[] NCPNameMD5 { get; set; }

        /// <summary>
        /// 模块硬件能力集
        /// </summary>
        public byte[] CabinetGUID { get; set; }

        /// <summary>
        /// NCP支持探测点功能
        /// </summary>
        public byte VirtualMode { get; set; } = 0x00;

        /// <summary>
        /// NCP支持用户校准的驱动IC
        /// </summary>
        public byte VirtualType { get; set; } = 0x00;

        /// <summary>
        /// 色温控制数值(目前默认为0)
        /// </summary>
        public UInt16 ColorTemperature { get; set; } = 0x0000;

        /// <summary>
        /// 厂商名称
        /// </summary>
        public string ManufactureName { get; set; }

        /// <summary>
        /// 箱体名称
        /// </summary>
        public string CabinetName { get; set; }

        /// <summary>
        /// 箱体重量
        /// </summary>
        public UInt16 CabinetWeight { get; set; }

        /// <summary>
        /// 箱体点间距
        /// </summary>
        public UInt16 CabinetSpacing { get; set; }

        /// <summary>
        /// 箱体宽度
        /// </summary>
        public UInt16 CabinetWidth { get; set; }

        /// <summary>
        /// 箱体高度
        /// </summary>
        public UInt16 CabinetHigh { get; set; }

        /// <summary>
        /// 箱体功率
        /// </summary>
        public UInt16 CabinetPower { get; set; }

        /// <summary>
        /// 最大亮度，单位CD/SQM
        /// </summary>
        public UInt16 MaxBrihtGain { get; set; } = 100;

        /// <summary>
        /// 接收卡型号名
        /// </summary>
        public string ReceiveCardName { get; set; }

        /// <summary>
        /// 关联订单号
        /// </summary>
        public string OrderNo { get; set; }

        /// <summary>
        /// 驱动芯片(对应DriverChipCode)
        /// </summary>
        public string DriverICName { get; set; }

        /// <summary>
        /// 译码芯片(对应DecodeCode)
        /// </summary>
        public string DecodeICName { get; set; }

        /// <summary>
        /// 显示延迟(对应DisplayLatency)
        /// </summary>
        public byte DisplayLatency { get; set; }

        /// <summary>
        /// 接收卡输出最大刷新率
        /// </summary>
        public UInt16 VsFreMax { get; set; }

        /// <summary>
        /// 电源路数
        /// </summary>
        public byte PowerApplyNum { get; set; }

        /// <summary>
        /// 箱体风扇数
        /// </summary>
        public byte CabinetFan { get; set; }

        public byte DotDetectMode { get; set; }

        public byte ModeID { get; set; }

        /// <summary>
        /// 峰值亮度
        /// </summary>
        public UInt16 PeakBrightness { get; set; }

        /// <summary>
        /// 标称亮度
        /// </summary>
        public UInt16 MaxBrightness { get; set; }

        /// <summary>
        /// 亮度调节百分比，如20%一格，则该参数为20，以此类推，该参数最大为50
        /// </summary>
        public UInt16 BrightGain { get; set; }

        /// <summary>
        /// 扫描卡发出命令箱体数量,0：设置控制器对应接收卡为单格（不跟随接收卡发出命令箱体数约定）
        /// </summary>
        public byte IsChannelScan { get; set; } = 0;

        /// <summary>
        /// 显示GUID和按钮：0：不显示GUID界面和按钮；1：显示GUID界面和按钮
        /// </summary>
        public bool GuidEnabled { get; set; } = true;

        /// <summary>
        /// 色温一键调节加速页面：0：不支持1：支持
        /// </summary>
        public UInt16 ColorTmpSpeedEnable { get; set; } = 5;

        /// <summary>
        /// 独立出来的图像质量可设置页面：0：不支持1：支持
        /// </summary>
        public bool ImageQuality21NewEnable { get; set; } = true;

        /// <summary>
        /// 实际关联接收卡绑定的省电码
        /// </summary>
        public UInt16 CabinetSolutionTypeId { get; set; } = 0;

        /// <summary>
        /// 驱动IC的寄存器开放情况，需按位解析码流，赋值给对应的寄存器对象
        /// </summary>
        public DirverChipVersion DriverChipVersion { get; set; } = new DirverChipVersion();

        /// <summary>
        ///  打开22bitRGB灰度等级(85%， 80%， 75%)
        /// </summary>
        public UInt16 Open22bitGrayCoefficient { get; set; }

        /// <summary>
        /// 打开22位RGB灰度数量,取值22*22*22
        /// </summary>
        public UInt16 Open22bitGrayNumber { get; set; }

        /// <summary>
        /// 灰度开始计数值,如配置起始灰度为9,则占用2个字节..,配置开启起始灰度为9,则该值为16(8个灰度占用1个字节..)
        /// </summary>
        public UInt32 GammaStartValue { get; set; }

        /// <summary>
        /// 灰度每步长值
        /// </summary>
        public byte GammaStepValue { get; set; }

        /// <summary>
        /// 支持温度控制风扇的临界温度
        /// </summary>
        public float FanStartTemperature { get; set; }

        /// <summary>
        /// 支持温度控制风扇的关闭温度
        /// </summary>
        public float FanStopTemperature { get; set; }

        /// <summary>
        /// 风扇反馈速度阈值,存储RPM/10, 0xFF：为FF FF 此表示忽略判断
        /// </summary>
        public int CabinetFanAlarm { get; set; }

        /// <summary>
        /// 风速反馈速度告警,存储RPM/10, 0xFF：为FF FF 此表示忽略判断
        /// </summary>
        public int CabinetFanError { get; set; }

        /// <summary>
        /// 风扇实际控制功能是否支持，与CabinetFan相辅相成
        /// </summary>
        public bool CabinetFanSpeedEnabled { get; set; }

        /// <summary>
        /// 上电后两秒，如电压低于下限则上报“电源电压过低”状态,1位表示小数位数，如0xF8, 表示-248.上报值需除10服
        /// </summary>
        public double CabinetVolltageAlarmMin { get; set; }

        /// <summary>
        /// 上电后两秒，如电压高于上限则上报“电源电压过高”状态
        /// </summary>
        public double CabinetVolltageAlarmMax { get; set; }

        /// <summary>
        /// 模组温度低于下限则上报“温度告警 - 过低”状态
        /// </summary>
        public byte CabinetTemperatureAlarmMin { get; set; }

        /// <summary>
        /// 模组温度高于上限则上报“温度告警 - 过高”状态
        /// </summary>
        public byte CabinetTemperatureAlarmMax { get; set; }

        /// <summary>
        /// 模组温度低于下限则上报“温度告警 - 过低”状态
        /// </summary>
        public byte CabinetTemperatureErrorMin { get; set; }

        /// <summary>
        /// 模组温度高于下限则上报“温度告警 - 过高”状态
        /// </summary>
        public byte CabinetTemperatureErrorMax { get; set; }

        /// <summary>
        /// 暂不使用
        /// </summary>
        public byte IsCabineTemperatureMonitor { get; set; }

        /// <summary>
        /// 模组湿度低于下限则上报“湿度告警 - 过低”状态
        /// </summary>
        public byte CabinetHumidityAlarmMin { get; set; }

        /// <summary>
        /// 模组湿度高于上限则上报“湿度告警 - 过高”状态
        /// </summary>
        public byte CabinetHumidityAlarmMax { get; set; }

        /// <summary>
        /// 暂不使用
        /// </summary>
        public byte IsCabineHumidityMonitor { get; set; }

        /// <summary>
        /// 接收卡上报温度低于下限则上报“温度告警 - 过低”状态
        /// </summary>
        public byte RvCardTemperatureAlarmMin { get; set; }

        /// <summary>
        /// 接收卡上报温度高于上限则上报“温度告警 - 过高”状态
        /// </summary>
        public byte RvCardTemperatureAlarmMax { get; set; }

        /// <summary>
        /// 接收卡上报温度低于下限则上报“系统异常 - 接收卡温度异常”状态
        /// </summary>
        public byte RvCardTemperatureErrorMin { get; set; }

        /// <summary>
        /// 接收卡上报温度低于下限则上报“系统异常 - 接收卡温度异常”状态
        /// </summary>
        public byte RvCardTemperatureErrorMax { get; set; }

        /// <summary>
        /// 暂不使用
        /// </summary>
        public byte IsRvCardTemperatureMonitor { get; set; }

        /// <summary>
        /// 滤波电容温度低于下限则上报“温度告警 - 过低”状态
        /// </summary>
        public byte RvCardPhyTemperatureAlarmMin { get; set; }

        /// <summary>
        /// 滤波电容温度高于上限则上报“温度告警 - 过高”状态
        /// </summary>
        public byte RvCardPhyTemperatureAlarmMax { get; set; }

        /// <summary>
        /// 滤波电容温度低于下限则上报“系统异常 - 接收卡滤波电容温度异常”状态
        /// </summary>
        public byte RvCardPhyTemperatureErrorMin { get; set; }

        /// <summary>
        /// 滤波电容温度低于下限则上报“系统异常 - 接收卡滤波电容温度异常”状态
        /// </summary>
        public byte RvCardPhyTemperatureErrorMax { get; set; }

        /// <summary>
        /// 暂不使用
        /// </summary>
        public byte IsRvCardPhyTemperatureMonitor { get; set; }

        /// <summary>
        /// 线缆状态检测
        /// </summary>
        public byte IsModuleCableMonitor { get; set; }

        /// <summary>
        /// 是否启用模组监控阈值
        /// </summary>
        public byte IsSupportModuleThreshold { get; set; }


        /// <summary>
        /// 模组温度是否进行监控
        /// </summary>
        public byte ModuleTemperatureEnabled { get; set; }


        /// <summary>
        /// 模组电压是否进行监控
        /// </summary>
        public byte ModuleVoltageEnabled { get; set; }

        /// <summary>
        /// 箱体开关门检测类型： 常闭、常开，或不支持开关门检测
        /// </summary>
        public byte CabinetDoorMonitor { get; set; }

        /// <summary>
        /// 是否支持烟雾识别
        /// </summary>
        public byte IsSupportSmokeMonitor { get; set; }

        /// <summary>
        /// 是否支持自动校正R
        /// </summary>
        public bool IsCheckDataR { get; set; }

        /// <summary>
        /// 是否支持自动校正G
        /// </summary>
        public bool IsCheckDataG { get; set; }

        /// <summary>
        /// 是否支持自动校正B
        /// </summary>
        public bool IsCheckDataB { get; set; }


        /// <summary>
        /// 是否支持自动校正译码A
        /// </summary>
        public bool IsCheckDecodeA { get; set; }

        /// <summary>
        /// 是否支持自动校正译码B
        /// </summary>
        public bool IsCheckDecodeB { get; set; }

        /// <summary>
        /// 是否支持自动校正译码C
        /// </summary>
        public bool IsCheckDecodeC { get; set; }

        /// <summary>
        /// 是否支持自动校正译码D
        /// </summary>
        public bool IsCheckDecodeD { get; set; }

        /// <summary>
        /// 是否支持自动校正译码E
        /// </summary>
        public bool IsCheckDecodeE { get; set; }

        /// <summary>
        /// 是否支持自动校正LAT
        /// </summary>
        public bool IsCheckDecodeLAT { get; set; }

        /// <summary>
        /// 是否支持自动校正OE
        /// </summary>
        public bool IsCheckDecodeOE { get; set; }

        /// <summary>
        /// 是否支持自动校正Dclk
        /// </summary>
        public bool IsCheckDecodeDclk { get; set; }

        /// <summary>
        /// 是否支持自动校正CTRL
        /// </summary>
        public bool IsCheckDecodeCTRL { get; set; }


        /// <summary>
        /// Copies only the fields assigned below into obj. Every other field on obj keeps the value
        /// it already had. That covers NCPFreqPerSet, CabinetSolutionTypeId, DriverChipVersion,
        /// the 22-bit gray settings,
        /// all fan, voltage, temperature and humidity thresholds, the monitor flags and the IsCheck
        /// flags. Returns false only when obj is null.
        /// </summary>
        public bool CopyTo(NcPSoftSpaceMode obj)
        {
            if (obj == null)
            {
                return false;
            }

            // temp is the same instance as obj, so every write below lands on the caller's object.
            var temp = obj;
            // The tag and version bytes travel together. A target from the constructor starts with
            // tag 0x5A and version 0x10 / 1.0.0 before these overwrite them.
            temp.NCPValidTag = NCPValidTag;
            temp.NCPSoftSpaceVerision = NCPSoftSpaceVerision;
            temp.NcpMajorVerSion = NcpMajorVerSion;
            temp.NcpMinorVerSion = NcpMinorVerSion;
            temp.NcpReviseVerSion = NcpReviseVerSion;
            temp.NcpModifiedVerSion = NcpModifiedVerSion;
            temp.NcpLastVersion = NcpLastVersion;

            temp.NCPStatus = NCPStatus;
            // This assigns the reference, not a copy. Both objects share one array afterwards, so
            // changing its bytes through either one is seen by both. A null source also sets the
            // target to null, which the MD5 and function blocks below never do.
            temp.CabinetGUID = CabinetGUID;
            // The bytes are copied into the target's own array. A null or empty source leaves the
            // target's array untouched. If the target's array is at least as long it is reused, so
            // a longer target keeps its tail: a 16-byte source over a 32-byte target rewrites
            // bytes 0–15 and leaves 16–31 as they were.
            if (NCPNameMD5 != null && NCPNameMD5.Length > 0)
            {
                if (temp.NCPNameMD5 == null || temp.NCPNameMD5.Length < NCPNameMD5.Length)
                    temp.NCPNameMD5 = new byte[NCPNameMD5.Length];
                Array.Copy(NCPNameMD5, 0, temp.NCPNameMD5, 0, NCPNameMD5.Length);
            }

            // Copies like NCPNameMD5, but the target's array is reused only when its length matches
            // exactly. ReceivingCardEntrust is copied the same way.
            if (ReceivingCardFunction != null && ReceivingCardFunction.Length > 0)
            {
                if (temp.ReceivingCardFunction == null || temp.ReceivingCardFunction.Length != ReceivingCardFunction.Length)
                    temp.ReceivingCardFunction = new byte[ReceivingCardFunction.Length];
                Array.Copy(ReceivingCardFunction, 0, temp.ReceivingCardFunction, 0, ReceivingCardFunction.Length);
            }
            if (ReceivingCardEntrust != null && ReceivingCardEntrust.Length > 0)
            {
                if (temp.ReceivingCardEntrust == null || temp.ReceivingCardEntrust.Length != ReceivingCardEntrust.Length)
                    temp.ReceivingCardEntrust = new byte[ReceivingCardEntrust.Length];
                Array.Copy(ReceivingCardEntrust, 0, temp.ReceivingCardEntrust, 0, ReceivingCardEntrust.Length);
            }
            temp.NcpValid = NcpValid;
            temp.PeakBrightness = PeakBrightness;
            temp.MaxBrightness = MaxBrightness;


            // Strings are immutable, so sharing the references here behaves like copying them.
            temp.ManufactureName = ManufactureName;
            temp.CabinetName = CabinetName;
            temp.CabinetWeight = CabinetWeight;
            temp.CabinetHigh = CabinetHigh;
            temp.CabinetWidth = CabinetWidth;
            temp.CabinetSpacing = CabinetSpacing;
            temp.CabinetPower = CabinetPower;
            temp.ReceiveCardName = ReceiveCardName;
            temp.DriverICName = DriverICName;
            temp.DecodeICName = DecodeICName;
            temp.DisplayLatency = DisplayLatency;
            temp.VsFreMax = VsFreMax;
            temp.PowerApplyNum = PowerApplyNum;
            temp.CabinetFan = CabinetFan;
            // DotDetectMode and ModeID carry no description in this class. They are copied as
            // plain bytes.
            temp.DotDetectMode = DotDetectMode;

            temp.CabinetLCDSupport = CabinetLCDSupport;
            temp.SmartLedTemperatureSupport = SmartLedTemperatureSupport;
            temp.SmartLedtVoltageSupport = SmartLedtVoltageSupport;
            temp.ScanCount = ScanCount;
            temp.GammaLumRatio = GammaLumRatio;
            temp.IsSupportVolDetection = IsSupportVolDetection;
            temp.TempCalibrationSupport = TempCalibrationSupport;
            temp.DetectPointSupport = DetectPointSupport;
            temp.VirtualMode = VirtualMode;
            temp.VirtualType = VirtualType;
            temp.ColorTemperature = ColorTemperature;
            temp.ModeID = ModeID;
            temp.GuidEnabled = GuidEnabled;
            temp.ColorTmpSpeedEnable = ColorTmpSpeedEnable;
            temp.ImageQuality21NewEnable = ImageQuality21NewEnable;
            temp.OrderNo = OrderNo;
            temp.IsChannelScan = IsChannelScan;

            // The gamma start and step values are copied as a pair because they only make sense
            // together.
            temp.GammaStartValue = GammaStartValue;
            temp.GammaStepValue = GammaStepValue;
            return true;
        }

        /// <summary>
        /// Builds a fresh object and copies into it. Every field CopyTo skips keeps its
        /// initializer: NCPFreqPerSet 0x3C, MaxBrihtGain 100, a new
        /// DirverChipVersion, thresholds zero. The clone therefore differs from the source in those
        /// fields.
        /// </summary>
        public NcPSoftSpaceMode Clone()
        {
            var dest = new NcPSoftSpaceMode();

            // dest is never null here, so CopyTo succeeds and Clone does not return null.
            if (!CopyTo(dest)) return null;

            return dest;
        }
    }
}
