/*
 * Plain data carriers with no behaviour of their own. AllScanDBSendParam bundles the byte arrays,
 * lists and mode values that make up one send. GroupData pairs a start offset, split into AddrHigh
 * and AddrLow, with its payload. ScanDBAccessParams holds the proxy, COM port name, target scan
 * board positions, file names and the flags that steer a download.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Xml.Serialization.XmlSerializableObject;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Every member is an auto-property with no checks, so any array or list left unset stays null
    /// and each consumer has to allow for that.
    /// </summary>
    public class AllScanDBSendParam
    {
        /// <summary>
        /// 指示Send是否为列表的最后一个，若为false则表示不是，ChipConfigAccessor触发Complete事件后根据此标记来确认是否继续发送
        /// </summary>
        public bool IsLastSend { get; set; }
        public TestMode TestMode { get; set; }
        public byte[] AutoRefreshRate { get; set; }
        public byte SmartSetMode { get; set; }
        /// <summary>
        /// Each GroupData entry carries its own start offset, so the entries can be written to
        /// separate places.
        /// </summary>
        public List<GroupData> GroupDataList { get; set; }
        public int ScaleInfo { get; set; }

        public List<byte[]> RamTable { get; set; }
        
        // 为了和扫描板内存结构兼容，以保证能成功下载点表，特增加该变量
        public byte[] FlashPointTable { get; set; }
        public byte[] ScanBDPointTable { get; set; }
        public bool IsOEData { get; set; }
        public byte[] NewOEData { get; set; }
        public byte[] Gamma { get; set; }
        public byte[] LowGrayQueryData { get; set; }
        public byte[] DoubleLock { get; set; }
        public byte[] IrCabinetData { get; set; }
        public byte[] LightPlankFlashData { get; set; }
        public byte[] CabinetInfo { get; set; }
        /// <summary>
        /// Stored as a byte, so the count can only be 0 to 255.
        /// </summary>
        public byte RealPhysicalGroupNum { get; set; }
        public byte[] PhysicalGoups { get; set; }
        public byte[] RegGoups { get; set; }
        public byte[] ChipAutoAdjustRefreshData { get; set; }
        public List<ScanParamRegisterSendCmd> DecodeChipParam { get; set; }
    }
    /// <summary>
    /// 分组数据属性：分组的Data起始地址
    /// 数据内容
    /// </summary>
    public class GroupData
    {
        /// <summary>
        /// 分组数据的高位起始地址偏移
        /// </summary>
        public ushort AddrHigh
        {
            get;
            set;
        }

        /// <summary>
        /// 分组数据的低位起始地址偏移
        /// </summary>
        public ushort AddrLow
        {
            get;
            set;
        }

        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data { get; set; }
    }
    /// <summary>
    /// 点表数据下载参数
    /// </summary>
    public class ScanDBAccessParams
    {
        /// <summary>
        /// Requests for a download go through this proxy; nothing here checks it for null or
        /// verifies it.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { set; get; }
        public string SelectPortName { set; get; }
        /// <summary>
        /// 判断模组是否支持智能模式下发送
        /// </summary>
        public bool IsSmartMode { set; get; }
        /// <summary>
        /// 扫描板列表
        /// </summary>
        public List<ScanBoardPosition> ScanBdPosList { set; get; }

        /// <summary>
        /// 前面监测到的最小OE值
        /// </summary>
        public int MinOE
        {
            get;
            set;
        }
        /// <summary>
        /// 箱体结构 用于ABCD合成的模式
        /// </summary>
        public IrRegularCabinetProperty IrCabinetInfo { set; get; }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty { set; get; }
        /// <summary>
        /// 判断是否只下发分组参数
        /// </summary>
        public bool IsGroupParams
        {
            get;
            set;
        }
        /// <summary>
        /// 是否记录但不下发
        /// </summary>
        public bool IsRecordNoSend
        {
            get;
            set;
        }
        /// <summary>
        /// 是否处于校正中
        /// </summary>
        public bool IsInCalibration
        {
            get;
            set;
        }
        public string OEFileName
        {
            get;
            set;
        }
        /// <summary>
        /// Gamma文件名
        /// </summary>
        public string GammaFileName
        {
            get;
            set;
        }
        /// <summary>
        /// 智能不下发
        /// </summary>
        public bool IsSmartNoSend
        {
            get;
            set;
        }
    }
}
